/// <summary>
/// The friend list.
/// </summary>
public class GameUIFriend : UIScreen<GameUIFriend>
{
}
