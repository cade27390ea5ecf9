/// <summary>
/// The daily tasks.
/// </summary>
public class GameUIDailyTask : UIScreen<GameUIDailyTask>
{
}
