using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The role soul skill tab: the skill of each slot, from the SoulSkill table, and the chosen one.
/// </summary>
public class GameUISoulSkill : UISoulLearnPanel<GameUISoulSkill>
{
    public UISprite m_icon;
    public UILabel m_lblName;

    private Dictionary<int, SkillSlotInfo> m_skillInfos;

    /// <summary>
    /// Showing redraws the slots.
    /// </summary>
    public override void SetShow(bool bValue)
    {
        base.SetShow(bValue);
        if (bValue)
        {
            foreach (SoulSkillSlot slot in SoulSkillSlot.m_slotSets.Values)
            {
                slot.Refresh();
            }
        }
    }

    /// <summary>
    /// Null for a slot without a skill.
    /// </summary>
    public SkillSlotInfo GetSkillInfoByIndex(int index)
    {
        if (m_skillInfos == null)
        {
            m_skillInfos = new Dictionary<int, SkillSlotInfo>();
            foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/SoulSkill"))
            {
                SkillSlotInfo info = new SkillSlotInfo();
                info.iconAtlasName = row["iconAtlas"];
                info.iconName = row["icon"];
                info.titleName = row["name"];
                m_skillInfos[int.Parse(row["slot"])] = info;
            }
        }
        SkillSlotInfo found;
        return m_skillInfos.TryGetValue(index, out found) ? found : null;
    }

    public void SetSkillInfo(SkillSlotInfo info)
    {
        m_icon.atlas = info.iconAtlas;
        m_icon.spriteName = info.iconName;
        m_lblName.text = info.titleName;
    }
}
