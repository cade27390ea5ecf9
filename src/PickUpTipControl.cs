using UnityEngine;

/// <summary>
/// The gem removal dialog: the holes of the selected item and the one chosen, counted from 1.
/// </summary>
public class PickUpTipControl : MonoBehaviour
{
    public static PickUpTipControl Instance;
    public UILabel m_lblHoles;
    public UILabel m_lblChosen;
    public int stoneNum;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// Lists the holes and chooses the first one that holds a gem.
    /// </summary>
    public void SetData()
    {
        int[] holes = UIInsetStonePanel.Instance.kItem_equip.m_HoleData;
        m_lblHoles.text = string.Empty;
        stoneNum = 0;
        for (int i = holes.Length; i > 0; i--)
        {
            ItemBase gem = GameConfig.Instance.ItemDatabase.FindItemByID(holes[i - 1]);
            m_lblHoles.text = i + ": " + (gem != null ? gem.name : GameConfig.GetString(holes[i - 1] == 0 ? "LBL_HOLE_CLOSED" : "LBL_HOLE_EMPTY")) + "\n" + m_lblHoles.text;
            if (holes[i - 1] > 1)
            {
                stoneNum = i;
            }
        }
        SelectStone(stoneNum == 0 ? 1 : stoneNum);
    }

    /// <summary>
    /// The player's choice of a hole.
    /// </summary>
    void SelectStone(int nStone)
    {
        stoneNum = nStone;
        m_lblChosen.text = nStone.ToString();
    }
}
