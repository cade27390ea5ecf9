/// <summary>
/// The friend list, with the notifications beside it.
/// </summary>
public class GameUIFriend : UIScreen<GameUIFriend>
{
    public FriendListGrid m_friendGrid;
    public FriendNotifyGrid m_notifyGrid;

    /// <summary>
    /// Opening lists the friends.
    /// </summary>
    public override void SetShow(bool bValue)
    {
        base.SetShow(bValue);
        if (bValue)
        {
            m_friendGrid.RefreshSlots(Hero.MyHero.Friends.Count, true);
        }
    }
}
