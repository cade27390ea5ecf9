/// <summary>
/// The award page.
/// </summary>
public class GameUIAward : UIScreen<GameUIAward>
{
}
