using System.Collections.Generic;

/// <summary>
/// The EquipChip table: for each equipment fragment, the fragments a level-up and a quality-up take
/// and the fragments they give.
/// </summary>
public static class EquipChipConfig
{
    public class EquipChip
    {
        public int LevelUpNum;
        public int QualityUpNum;
        public int NextLevel;
        public int NextQuality;
    }

    public static Dictionary<int, EquipChip> m_equipchip_list = new Dictionary<int, EquipChip>();

    static EquipChipConfig()
    {
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/EquipChip"))
        {
            EquipChip chip = new EquipChip();
            chip.LevelUpNum = int.Parse(row["LevelUpNum"]);
            chip.QualityUpNum = int.Parse(row["QualityUpNum"]);
            chip.NextLevel = int.Parse(row["NextLevel"]);
            chip.NextQuality = int.Parse(row["NextQuality"]);
            m_equipchip_list[int.Parse(row["uid"])] = chip;
        }
    }
}
