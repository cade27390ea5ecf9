/// <summary>
/// The welfare rewards page.
/// </summary>
public class GameUIGetFuli : UIScreen<GameUIGetFuli>
{
}
