/*
 * The static constructor loads Config/Unlock once, on first use, keyed by task.
 */
using System.Collections.Generic;

/// <summary>
/// The Unlock table, by task.
/// </summary>
public static class UnLockConfig
{
    public static Dictionary<int, UnlockData> m_UnlockDataList = new Dictionary<int, UnlockData>();

    static UnLockConfig()
    {
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/Unlock"))
        {
            UnlockData data = new UnlockData();
            // int.Parse throws on a missing or non-number field.
            data.m_taskID = int.Parse(row["task"]);
            data.m_unlockLV = int.Parse(row["level"]);
            data.m_unlockIconName = row["tip"];
            // A repeated task keeps its last row.
            m_UnlockDataList[data.m_taskID] = data;
        }
    }
}
