using System.Collections.Generic;

/// <summary>
/// The EnhancePercent table, by enhance level: the rules that raise attack and defence at that
/// level, and the chances, in percent, that reaching it succeeds or drops a level.
/// </summary>
public static class EnhancePercent
{
    public class Data
    {
        public int m_AtkWaterRule;
        public int m_DefWaterRule;
        public int m_SuccessPercent;
        public int m_DownPercent;
    }

    public static Dictionary<int, Data> m_Enhance_P = new Dictionary<int, Data>();

    static EnhancePercent()
    {
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/EnhancePercent"))
        {
            Data data = new Data();
            data.m_AtkWaterRule = int.Parse(row["AtkWaterRule"]);
            data.m_DefWaterRule = int.Parse(row["DefWaterRule"]);
            data.m_SuccessPercent = int.Parse(row["SuccessPercent"]);
            data.m_DownPercent = int.Parse(row["DownPercent"]);
            m_Enhance_P[int.Parse(row["level"])] = data;
        }
    }
}
