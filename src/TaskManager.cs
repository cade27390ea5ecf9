/*
 * Reads the Task table once, when the class is first used, into a static map from task id to name
 * and main-task flag.
 */
using System.Collections.Generic;

/// <summary>
/// The tasks of the Task table, by id.
/// </summary>
public static class TaskManager
{
    public class TaskData
    {
        public string strTaskName;
        public bool bMainTask;
    }

    public static Dictionary<int, TaskData> m_AllTaskList = new Dictionary<int, TaskData>();

    static TaskManager()
    {
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/Task"))
        {
            TaskData task = new TaskData();
            task.strTaskName = row["name"];
            // Only the exact text "1" sets the flag; "0", blank or any other text gives false.
            task.bMainTask = row["main"] == "1";
            m_AllTaskList[int.Parse(row["id"])] = task;
        }
    }
}
