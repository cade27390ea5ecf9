using UnityEngine;

/// <summary>
/// The character's equipment window.
/// </summary>
public class GameUIEquipment : MonoBehaviour
{
    /// <summary>
    /// Where the window is opened from.
    /// </summary>
    public enum E_WHERE
    {
        E_ATGAMEPLAY,
        E_ATGAMESTART,
    }

    /// <summary>
    /// The page of the window shown.
    /// </summary>
    public enum E_SHOWWHAT
    {
        E_SHOWATTRIBUTE,
        E_SHOWGOODSITEM,
    }

    public static GameUIEquipment Instance;
    public GameObject m_characterRootUI;
    public GameObject m_equipmentUI;
    public GameObject m_attributePage;
    public GameObject m_goodsItemPage;
    public E_WHERE m_where;
    /// <summary>
    /// The preview of the hero in its clothes.
    /// </summary>
    public InGameDummy m_ChtDummy;

    void Awake()
    {
        Instance = this;
        m_characterRootUI.SetActive(false);
    }

    /// <summary>
    /// The character root, which the character screens share.
    /// </summary>
    public void SetRootShow(bool bValue)
    {
        m_characterRootUI.SetActive(bValue);
    }

    public void SetShow(bool bValue, E_WHERE where = E_WHERE.E_ATGAMEPLAY)
    {
        m_where = where;
        m_equipmentUI.SetActive(bValue);
    }

    public void ChtAttributes()
    {
        SetShowWhat(true, E_SHOWWHAT.E_SHOWATTRIBUTE);
    }

    /// <summary>
    /// Offers to use the item; yes asks the server to use one.
    /// </summary>
    public void DoShowUseItem(InvGameItem item)
    {
        GameUIMessageBox.DoMessageBox(string.Format(GameConfig.GetString("CONFIRM_USE_ITEM"), item.name), delegate(bool bYes)
        {
            if (bYes)
            {
                Game.Instance.RequestBagOp(Game.OP_USE, item.ItemUID, 1);
            }
            return true;
        });
    }

    public void SetShowWhat(bool bValue, E_SHOWWHAT what)
    {
        m_attributePage.SetActive(bValue && what == E_SHOWWHAT.E_SHOWATTRIBUTE);
        m_goodsItemPage.SetActive(bValue && what == E_SHOWWHAT.E_SHOWGOODSITEM);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// What the item's enhance level adds to its defence, or else to its attack; 0 when not enhanced.
    /// </summary>
    public int GetAtkDefValue_B(InvGameItem item)
    {
        return EnhanceCalculate.Instance.GetAtkDefValue_B(item) - (item.DefValue > 0 ? item.DefValue : item.Atkvalue);
    }
}
