using UnityEngine;

/// <summary>
/// A row of the friend notifications: the hero's notification of its index.
/// </summary>
public class UIFriendNotifItemSlot : MonoBehaviour
{
    public int m_nIndex;
    public UILabel m_lblText;

    public void Clean()
    {
        m_lblText.text = string.Empty;
    }

    public void Refresh()
    {
        m_lblText.text = m_nIndex < Hero.MyHero.GetFriendNtfCount() ? Hero.MyHero.FriendNotifications[m_nIndex] : string.Empty;
    }
}
