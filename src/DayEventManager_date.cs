using System.Collections.Generic;

/// <summary>
/// The day's events of the DayEvent table, and how the last award claim went (below 0 failed).
/// </summary>
public static class DayEventManager_date
{
    public static int award_Result;
    public static List<Dictionary<string, string>> m_Events = GameConfig.LoadTable("Config/DayEvent");
}
