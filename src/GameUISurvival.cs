/// <summary>
/// The survival dungeon.
/// </summary>
public class GameUISurvival : UIScreen<GameUISurvival>
{
}
