/// <summary>
/// The team page.
/// </summary>
public class GameUITeamSystem : UIScreen<GameUITeamSystem>
{
}
