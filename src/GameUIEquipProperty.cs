using UnityEngine;

/// <summary>
/// The item detail popup: two scrolling panels, each holding the item detail labels.
/// </summary>
public class GameUIEquipProperty : MonoBehaviour
{
    public enum E_WHERE
    {
        E_NONE,
        E_WAREHOUSE,
    }

    public static GameUIEquipProperty Instance;
    public GameObject m_root;
    public GameObject panel1;
    public GameObject panel2;

    void Awake()
    {
        Instance = this;
        m_root.SetActive(false);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// A null item hides the popup. Otherwise the item shows in the first panel, or in the second
    /// one when bFirst is false; where tells the screen the item comes from.
    /// </summary>
    public void showitem(InvGameItem item, bool bFirst, bool isbaseitem = false, E_WHERE where = E_WHERE.E_NONE)
    {
        m_root.SetActive(item != null);
        if (item == null)
        {
            return;
        }
        panel1.SetActive(bFirst);
        panel2.SetActive(!bFirst);
        (bFirst ? panel1 : panel2).GetComponent<UIEquipProperty>().ShowItemDetails(item, isbaseitem);
    }
}
