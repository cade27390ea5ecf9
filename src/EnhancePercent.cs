using System.Collections.Generic;

/// <summary>
/// The EnhancePercent table, by enhance level: the rules that raise attack and defence at that level.
/// </summary>
public static class EnhancePercent
{
    public class Data
    {
        public int m_AtkWaterRule;
        public int m_DefWaterRule;
    }

    public static Dictionary<int, Data> m_Enhance_P = new Dictionary<int, Data>();

    static EnhancePercent()
    {
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/EnhancePercent"))
        {
            Data data = new Data();
            data.m_AtkWaterRule = int.Parse(row["AtkWaterRule"]);
            data.m_DefWaterRule = int.Parse(row["DefWaterRule"]);
            m_Enhance_P[int.Parse(row["level"])] = data;
        }
    }
}
