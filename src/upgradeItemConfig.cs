using System.Collections.Generic;

/// <summary>
/// The UpgradeItem table: the items the bomb-soul screen upgrades, by base id, and what each becomes.
/// </summary>
public static class upgradeItemConfig
{
    public class UpgradeItem
    {
        public int m_ItemTwoUID;
    }

    public static Dictionary<int, UpgradeItem> m_UpgradeItemList = new Dictionary<int, UpgradeItem>();

    static upgradeItemConfig()
    {
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/UpgradeItem"))
        {
            UpgradeItem item = new UpgradeItem();
            item.m_ItemTwoUID = int.Parse(row["ItemTwoUID"]);
            m_UpgradeItemList[int.Parse(row["uid"])] = item;
        }
    }
}
