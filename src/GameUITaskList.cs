/// <summary>
/// The task list.
/// </summary>
public class GameUITaskList : UIScreen<GameUITaskList>
{
}
