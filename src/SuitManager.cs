using System.Collections.Generic;

/// <summary>
/// The suits of the Suit table. A suit's data is keyed by its table column: 2 to 7 hold the base ids
/// of its pieces, then from 8 come triples of property, value and the pieces needed for it; a 0
/// ends either list.
/// </summary>
public static class SuitManager
{
    public static Dictionary<int, Dictionary<int, int>> m_SuitData = new Dictionary<int, Dictionary<int, int>>();
    private static Dictionary<int, string> m_SuitName = new Dictionary<int, string>();
    private static Dictionary<int, int> m_EquipSuit = new Dictionary<int, int>();

    static SuitManager()
    {
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/Suit"))
        {
            int id = int.Parse(row["id"]);
            Dictionary<int, int> data = new Dictionary<int, int>();
            for (int i = 2; i < 20; i++)
            {
                data[i] = int.Parse(row[i.ToString()]);
                if (i <= 7 && data[i] != 0)
                {
                    m_EquipSuit[data[i]] = id;
                }
            }
            m_SuitData[id] = data;
            m_SuitName[id] = row["name"];
        }
    }

    /// <summary>
    /// 0 for an item of no suit.
    /// </summary>
    public static int GetEquipSuit(int baseItemID)
    {
        int id;
        return m_EquipSuit.TryGetValue(baseItemID, out id) ? id : 0;
    }

    public static string GetSuitName(int suitID)
    {
        return m_SuitName[suitID];
    }
}
