/// <summary>
/// The level selector.
/// </summary>
public class GameUILevelSelector : UIScreen<GameUILevelSelector>
{
}
