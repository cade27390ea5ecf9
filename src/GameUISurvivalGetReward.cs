/// <summary>
/// The survival dungeon rewards.
/// </summary>
public class GameUISurvivalGetReward : UIScreen<GameUISurvivalGetReward>
{
}
