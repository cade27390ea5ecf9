using System.Collections.Generic;

/// <summary>
/// The hero's kite skills, one per skill of the KiteSkill table at the level the server gives, and
/// the one in use.
/// </summary>
public static class KiteDatas
{
    public static Dictionary<int, SpriteSetSkill> KiteSkills = new Dictionary<int, SpriteSetSkill>();
    public static int m_KiteNowSkill;

    static KiteDatas()
    {
        foreach (KiteSkillConfig.Data data in KiteSkillConfig.m_SkillData.Values)
        {
            SpriteSetSkill skill = new SpriteSetSkill();
            skill.m_ID = data.m_ID;
            skill.m_slot = data.m_slot;
            skill.m_nMaxLevel = data.m_nMaxLevel;
            KiteSkills[data.m_ID] = skill;
        }
    }
}
