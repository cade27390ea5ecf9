/*
 * Reads the Config/KiteSkill table into m_SkillData, keyed by skill id, the first time the class
 * is used; when an id repeats, the last row wins.
 */
using System.Collections.Generic;

/// <summary>
/// The KiteSkill table: each kite skill's place in the list, icon and highest level.
/// </summary>
public static class KiteSkillConfig
{
    public class Data
    {
        public int m_ID;
        public int m_slot;
        public string m_IconID;
        public int m_nMaxLevel;
    }

    public static Dictionary<int, Data> m_SkillData = new Dictionary<int, Data>();

    static KiteSkillConfig()
    {
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/KiteSkill"))
        {
            Data data = new Data();
            data.m_ID = int.Parse(row["id"]);
            data.m_slot = int.Parse(row["slot"]);
            data.m_IconID = row["icon"];
            data.m_nMaxLevel = int.Parse(row["maxLevel"]);
            m_SkillData[data.m_ID] = data;
        }
    }

    /// <summary>
    /// Unlike ItemDatabase.FindItemByID, an id the table lacks throws KeyNotFoundException instead
    /// of returning null.
    /// </summary>
    public static Data GetSkillDataByID(int id)
    {
        return m_SkillData[id];
    }
}
