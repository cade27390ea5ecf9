/*
 * Loads the EnhanceConfig_L table once, on first use of the class, parsing each row's level, time,
 * second material and its amount as integers.
 */
using System.Collections.Generic;

/// <summary>
/// The EnhanceConfig_L table, keyed by row from 0.
/// </summary>
public static class EnhanceConfig_L
{
    public static Dictionary<int, EnhanceData_L> m_Enhance_L = new Dictionary<int, EnhanceData_L>();

    static EnhanceConfig_L()
    {
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/EnhanceConfig_L"))
        {
            EnhanceData_L data = new EnhanceData_L();
            data.m_LV = int.Parse(row["LV"]);
            data.m_time = int.Parse(row["time"]);
            data.m_material2 = int.Parse(row["material2"]);
            data.m_NeedAmount2 = int.Parse(row["NeedAmount2"]);
            // Keying by the count before the insert numbers rows 0, 1, 2 in file order; LV plays
            // no part in the key.
            m_Enhance_L[m_Enhance_L.Count] = data;
        }
    }
}
