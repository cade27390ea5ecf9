/*
 * Loads the EnhanceConfig_Q table once, on first use of the class, parsing each row's quality,
 * time, first material and its amount as integers.
 */
using System.Collections.Generic;

/// <summary>
/// The EnhanceConfig_Q table, keyed by row from 0.
/// </summary>
public static class EnhanceConfig_Q
{
    public static Dictionary<int, EnhanceData_Q> m_Enhance_Q = new Dictionary<int, EnhanceData_Q>();

    static EnhanceConfig_Q()
    {
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/EnhanceConfig_Q"))
        {
            EnhanceData_Q data = new EnhanceData_Q();
            data.m_Quality = int.Parse(row["Quality"]);
            data.m_time = int.Parse(row["time"]);
            data.m_material1 = int.Parse(row["material1"]);
            data.m_NeedAmount1 = int.Parse(row["NeedAmount1"]);
            // The third row gets key 2, the count before its insert; Quality plays no part in the
            // key.
            m_Enhance_Q[m_Enhance_Q.Count] = data;
        }
    }
}
