using System.Collections.Generic;

/// <summary>
/// The property rules of the DropRule table, by id: [1] the property, [2] the value worth ten
/// stars, [3] 1 when that value grows with the item's level.
/// </summary>
public static class DropRuleManager
{
    public static Dictionary<int, int[]> m_EquipProperty = new Dictionary<int, int[]>();

    static DropRuleManager()
    {
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/DropRule"))
        {
            int id = int.Parse(row["id"]);
            m_EquipProperty[id] = new int[] { id, int.Parse(row["property"]), int.Parse(row["base"]), int.Parse(row["byLevel"]) };
        }
    }
}
