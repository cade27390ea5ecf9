using UnityEngine;

/// <summary>
/// A row of the friend list: the hero's friend of its index.
/// </summary>
public class UIFriendItemSlot : MonoBehaviour
{
    public int m_nIndex;
    public bool m_InRoom;
    public UILabel m_lblName;

    public void Clean()
    {
        m_lblName.text = string.Empty;
    }

    public void Refresh()
    {
        m_lblName.text = m_nIndex < Hero.MyHero.Friends.Count ? Hero.MyHero.Friends[m_nIndex] : string.Empty;
    }
}
