/*
 * Single dialog option line. Refresh fetches the line data for nIndex from GameUIDialog and shows
 * the task name, colored by main or side task, with a status suffix; a click hands the data back
 * to GameUIDialog.
 */
using UnityEngine;

public class UIDialogLine : MonoBehaviour
{
    public int nIndex;
    private UIDialogLineData m_item;

    public UILabel m_showText;

    void Start()
    {
        Refresh();
    }

    public void Refresh()
    {
        m_item = GameUIDialog.Instance.GetLineByIndex(nIndex);

        // With no data for this index the line shows nothing, and OnClick then does nothing.
        if (m_item == null)
        {
            m_showText.text = string.Empty;
        }
        else
        {
            int nUID = m_item.nUID;
            // Task details are looked up in TaskManager.m_AllTaskList by the line's task uid; main
            // tasks are shown in yellow and others in white.
            if (TaskManager.m_AllTaskList[nUID].bMainTask)
            {
                m_showText.color = Color.yellow;
            }
            else
            {
                m_showText.color = Color.white;
            }
          
            m_showText.text = TaskManager.m_AllTaskList[nUID].strTaskName;

            // A status other than the three below adds no suffix.
            if (m_item.eStatus == TASK_STATUS.FINISHED)
            {
                m_showText.text += "(" + GameConfig.GetString("TASKTOFINISH") + ")";
            }
            else if (m_item.eStatus == TASK_STATUS.UNACCEPTED)
            {
                m_showText.text += "(" + GameConfig.GetString("TASKTABUNACCEPT") + ")";
            }
            else if (m_item.eStatus == TASK_STATUS.UNFINISHED)
            {
                m_showText.text += "(" + GameConfig.GetString("TASKTABUNFINISHED") + ")";
            }
        }
    }

    public void OnClick()
    {
        if (m_item != null)
        {
            GameUIDialog.Instance.DoDialogLine(m_item);
        }
    }
}
