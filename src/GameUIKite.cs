/// <summary>
/// The kite page.
/// </summary>
public class GameUIKite : UIScreen<GameUIKite>
{
}
