/// <summary>
/// A line of the NPC dialog: a task and where the hero stands with it.
/// </summary>
public class UIDialogLineData
{
    public int nUID;
    public TASK_STATUS eStatus;
}
