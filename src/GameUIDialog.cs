using System.Collections.Generic;

/// <summary>
/// The NPC dialog: one line per task of the hero; choosing a line asks the server to accept the
/// task, or to take it in when it is done.
/// </summary>
public class GameUIDialog : UIScreen<GameUIDialog>
{
    /// <summary>
    /// Null past the last line.
    /// </summary>
    public UIDialogLineData GetLineByIndex(int index)
    {
        int i = 0;
        foreach (KeyValuePair<int, TASK_STATUS> task in Hero.MyHero.TaskStates)
        {
            if (i++ == index)
            {
                UIDialogLineData line = new UIDialogLineData();
                line.nUID = task.Key;
                line.eStatus = task.Value;
                return line;
            }
        }
        return null;
    }

    public void DoDialogLine(UIDialogLineData line)
    {
        Dictionary<byte, object> parameters = new Dictionary<byte, object>();
        parameters.Add(1, line.nUID);
        parameters.Add(2, (int)line.eStatus);
        Game.Instance.SendToServer(Game.OP_TASK, parameters, true);
    }
}
