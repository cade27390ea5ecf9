/// <summary>
/// Where the hero stands with a task.
/// </summary>
public enum TASK_STATUS
{
    UNACCEPTED,
    UNFINISHED,
    FINISHED,
}
