/*
 * Reads the StoneCombine table once, when the class is first used, into a map keyed by row id;
 * lookups by gem base id scan all its rows.
 */
using System.Collections.Generic;

/// <summary>
/// The gems of the StoneCombine table, by row id.
/// </summary>
public static class StoneCombine
{
    public static Dictionary<int, StoneCombineUID> m_stonecombine_list = new Dictionary<int, StoneCombineUID>();

    static StoneCombine()
    {
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/StoneCombine"))
        {
            StoneCombineUID stone = new StoneCombineUID();
            stone.BaseUID = int.Parse(row["BaseUID"]);
            stone.NextUID = int.Parse(row["NextUID"]);
            stone.Coins = int.Parse(row["Coins"]);
            stone.Diamond = int.Parse(row["Diamond"]);
            stone.type = int.Parse(row["type"]);
            stone.values = int.Parse(row["values"]);
            // When two rows share an id, the later row replaces the earlier one.
            m_stonecombine_list[int.Parse(row["id"])] = stone;
        }
    }

    /// <summary>
    /// The first row of that gem, or null.
    /// </summary>
    public static StoneCombineUID GetGemData(int gemBaseUID)
    {
        // The match returned depends on the dictionary's enumeration order, which is not defined
        // when several rows share one BaseUID.
        foreach (StoneCombineUID stone in m_stonecombine_list.Values)
        {
            if (stone.BaseUID == gemBaseUID)
            {
                return stone;
            }
        }
        return null;
    }
}
