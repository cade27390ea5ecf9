/*
 * Checks the bomb-soul screen tab by tab; the constructor shows it before each test. SetStatus
 * switches the tab, and the shown tree must then hold that tab's panel and no longer the kite
 * panel. Labels and sprite names are read from the "show" text. Where the text cannot tell, tests
 * inspect components found with Scene.Find: a sprite colour, the selection held on the singletons,
 * a particle's position and the soul image's atlas.
 */
using UnityEngine;
using Xunit;

/// <summary>The bomb-soul screen's six tabs.</summary>
public class BombSoulTests : SceneTest
{
    const string Root = "BombSoul/UIRoot/";

    public BombSoulTests() { Run("send BombSoul SetShow true"); }

    [Fact]
    public void OpensOnTheKiteTabWithTheMoneyAndShowsEachTab()
    {
        string shown = Run("show BombSoul");
        Assert.Contains("m_Gold \"5000\"", shown);
        Assert.Contains("m_KiteSkillPanel", shown);
        Assert.DoesNotContain("m_EnchantingPanel", shown);
        // Each entry is "STATUS:path": "ROLESKILL:m_RoleSkillPanel/m_root" sends SetStatus
        // ROLESKILL and expects "m_RoleSkillPanel", the path's first segment.
        foreach (string tab in new[] { "ROLESKILL:m_RoleSkillPanel/m_root", "INJECTSOUL:m_InjectSoulPanel", "BOMBSOUL:m_BombSoulPanel/m_root", "ENCHANTING:m_EnchantingPanel", "UPGRADE:m_UpgradePanel" })
        {
            shown = Run("send BombSoul SetStatus " + tab.Split(':')[0], "show BombSoul");
            Assert.Contains(tab.Split(':')[1].Split('/')[0], shown);
            Assert.DoesNotContain("m_KiteSkillPanel", shown);
        }
    }

    [Fact]
    public void KiteListShowsLevelsGreysUnlearntMarksTheSkillInUseAndSelectsTheFirst()
    {
        string shown = Run("show " + Root + "m_KiteSkillPanel");
        // The learnt skill at 3/10 shows its equip sprite as the skill in use; the unlearnt one at
        // 0/10 has it hidden.
        Assert.Contains("m_Num \"3/10\"\n      m_Equip sprite=\n", shown);
        Assert.Contains("m_Num \"0/10\"\n      m_Equip sprite= hidden", shown);
        Assert.Equal(Color.grey, Scene.Find(Root + "m_KiteSkillPanel/KiteSkillGrid/m_template1002/m_Icon").GetComponent<UISprite>().color);
        // Opening selects the first skill, whose UID is 1.
        Assert.Equal(1, KiteSkillUpgradeSys.Instance.m_UID);
    }

    [Fact]
    public void SoulSlotShowsItsSkillAndHoldingLearnSendsTheParticlesAlongTheirCurve()
    {
        string slot = Root + "m_RoleSkillPanel/m_root/slot0";
        string shown = Run("send BombSoul SetStatus ROLESKILL", "click " + slot, "show " + Root + "m_RoleSkillPanel");
        Assert.Contains("m_backgroundSelected sprite=\n      m_icon sprite=soul_guard", shown);
        Assert.Contains("m_lblName \"Soul Guard\"", shown);
        // OnPress true holds the learn button, and 16 frames let the particles travel.
        Run("send " + Root + "m_RoleSkillPanel/m_root/learn OnPress true", "frames 16");
        Transform particle = Scene.Find(Root + "m_RoleSkillPanel/m_root/m_learnEffect/m_effectListRoot/soul0").transform;
        Assert.True(particle.gameObject.activeSelf);
        Vector3 p = particle.localPosition;
        // Both checks test one point to three decimals: against GetCalculateY, given the points
        // (-100,0), (0,-80) and (100,0), and against the closed-form parabola through them; for
        // x=50 that gives -80*(1-0.25) = -60.
        Assert.Equal(UICamSoulLearn.GetCalculateY(p.x, -100f, 0f, 0f, -80f, 100f, 0f), p.y, 3);
        Assert.Equal(-80f * (1f - p.x * p.x / 10000f), p.y, 3);
        // Releasing the button removes the learn effect.
        Assert.DoesNotContain("m_learnEffect", Run("send " + Root + "m_RoleSkillPanel/m_root/learn OnPress false", "show " + Root + "m_RoleSkillPanel"));
    }

    [Fact]
    public void InjectRowClickChoosesItsProperty()
    {
        string shown = Run("send BombSoul SetStatus INJECTSOUL", "click " + Root + "m_InjectSoulPanel/m_PropertySlots1", "show " + Root + "m_InjectSoulPanel");
        // Clicking the second row gives Defence the mpRoomTitle_s sprite and leaves Attack on
        // mpRoomTitle, and m_propertyID becomes EP_DEF.
        Assert.Contains("m_Label \"Attack +\"\n    m_checker sprite=mpRoomTitle\n", shown);
        Assert.Contains("m_Label \"Defence +\"\n    m_checker sprite=mpRoomTitle_s", shown);
        Assert.Equal((int)EQUIP_PROPERTY.EP_DEF, InjectSoulPanel.Instance.m_propertyID);
    }

    [Fact]
    public void EnchantingListsTheTopQualityEquipmentAndShowsTheFirst()
    {
        string shown = Run("send BombSoul SetStatus ENCHANTING", "show " + Root + "m_EnchantingPanel");
        Assert.Contains("m_ItemName \"[ebcd59]Dragon Blade\"", shown);
        Assert.Contains("m_ItemGS \"Score[ffff00]200\"", shown);
        Assert.Contains("m_ItemCost \"Enchanting costs 1000 coins\"", shown);
        // Exactly one row is expected in the list.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(shown, "m_template"));
    }

    [Fact]
    public void UpgradeShowsTheCostAndThePreviewOfTheUpgradedItem()
    {
        Run("send BombSoul SetStatus UPGRADE", "click " + Root + "m_UpgradePanel/m_EquipGrids/m_template(Clone)");
        Assert.Contains("\"Upgrading costs 1800 coins\"", Run("show " + Root + "m_UpgradePanel/m_UpgradeCost"));
        Assert.Contains("\"[6e1086]Guard Helm\"", Run("show " + Root + "m_UpgradePanel/m_AllDataTwo/BaseTitleName"));
    }

    [Fact]
    public void SoulImageShowsItsTextureThroughAOneSpriteAtlas()
    {
        // A frame passes after the tab switch before the sprite is read.
        Run("send BombSoul SetStatus ROLESKILL", "frames 1");
        UISprite img = Scene.Find(Root + "m_RoleSkillPanel/m_root/SoulImage/m_img").GetComponent<UISprite>();
        Assert.Equal("SoulImage", img.spriteName);
        // The atlas holds exactly one sprite, which has the same name as the sprite.
        Assert.Equal("SoulImage", Assert.Single(img.atlas.spriteList).name);
    }
}
