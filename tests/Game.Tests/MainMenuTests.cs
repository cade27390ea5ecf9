/*
 * Checks that each menu status shows only its own screen, that the be-a-hero and shortcut buttons
 * open the workshops, and that the character preview reloads only when the role changes. Screens
 * pairs a status name with the root that status must show. The first test switches through all of
 * them in order and checks every root after each switch.
 */
using UnityEngine;
using Xunit;

/// <summary>The main screen switcher, the be-a-hero menu, the shortcut buttons and the character preview.</summary>
public class MainMenuTests : SceneTest
{
    /// <summary>
    /// Each row is a status name and the path that must be active under it; every other path in the
    /// table must then be inactive.
    /// </summary>
    static readonly string[][] Screens =
    {
        new[] { "E_ONLINESHOP", "GameUIShop/m_root" }, new[] { "E_EQUIPMENT", "Equipment/m_characterRootUI/m_equipmentUI/m_attributePage" },
        new[] { "E_TALENT", "Talent/UIRoot" }, new[] { "E_SKILL", "GameUISkill/m_root" }, new[] { "E_LEVELSELECTOR", "GameUILevelSelector/m_root" },
        new[] { "E_BLACKSMITH", "Blacksmith/RootUI" }, new[] { "E_TASK", "GameUITaskList/m_root" }, new[] { "E_AUCTION", "GameUIAuction/m_root" },
        new[] { "E_FRIEND", "GameUIFriend/m_root" }, new[] { "E_NPCDIALOG", "GameUIDialog/m_root" },
        new[] { "E_SETTINGS", "GameUISettings/m_root" }, new[] { "E_LADDER", "GameUILadder/m_root" }, new[] { "E_PAUSE", "GameUIPause/m_root" },
        new[] { "E_BIGMAP", "MapRadar/m_bigMapUI" }, new[] { "E_SHOW_GUILD", "GuildMain/m_root" }, new[] { "E_TASK_DAILY", "GameUIDailyTask/m_root" },
        new[] { "E_ENHANCE", "Workshop/RootUI" }, new[] { "E_JEWEL", "GemScreen/RootUI" }, new[] { "E_NPCTRACK", "NPCTRACK/NPCTrackPanel" },
        new[] { "E_GUILDCOPY", "UIGuildCopy/m_root" }, new[] { "E_GETREWARD", "GameGetRewardPanel/m_rootUI" }, new[] { "E_WAREHOUSE", "GameUIWarehouse/m_root" },
        new[] { "E_SHOWVIP", "UIVIPPanel/m_root" }, new[] { "E_EXCHANGE", "GameUIExchange/m_root" }, new[] { "E_PVPMAIN", "GameUIPVPMain/m_root" },
        new[] { "E_PVPINROOM", "GameUIPVPInRoom/m_root" }, new[] { "E_BEAHERO", "BeAHero/UIRoot" }, new[] { "E_SURVIVAL", "GameUISurvival/m_root" },
        new[] { "E_GAQIA", "Lottery/UIRoot" }, new[] { "E_MELEE", "GameUIMelee/m_root" }, new[] { "E_ROLESOUL", "GameUIRoleSoul/m_root" },
        new[] { "E_KITE", "GameUIKite/m_root" }, new[] { "E_BOMBSOUL", "BombSoul/UIRoot" }, new[] { "E_GOODSITEM", "Equipment/m_characterRootUI/m_equipmentUI/m_goodsItemPage" },
        new[] { "E_GETFULI", "GameUIGetFuli/m_root" }, new[] { "E_KAKAO", "GameUIKakao/m_root" },
    };

    /// <summary>
    /// activeInHierarchy is used, so a root under a hidden parent counts as hidden.
    /// </summary>
    static bool Shown(string path) { return Scene.Find(path).activeInHierarchy; }

    [Fact]
    public void EachStatusShowsItsScreenAndClosesTheOthers()
    {
        Run("status E_PUBLICZONE");
        // The public zone's roots are not in the table and are checked separately.
        Assert.True(Shown("GameUIZone/m_root"));
        Assert.True(Shown("GameUITaskTrack/m_root"));
        foreach (string[] screen in Screens)
        {
            Run("status " + screen[0]);
            Assert.Equal(screen[0], GameUIMainMenu.Instance.mCurStatus.ToString());
            foreach (string[] other in Screens)
                Assert.True(Shown(other[1]) == (other == screen), screen[0] + " leaves " + other[1] + (Shown(other[1]) ? " shown" : " hidden"));
        }
    }

    [Fact]
    public void BeAHeroButtonsOpenTheWorkshopsAndQuitHidesTheMenu()
    {
        foreach (string[] button in new[] { new[] { "enhance", "Workshop/RootUI" }, new[] { "fixpanel", "Blacksmith/RootUI" }, new[] { "inset", "GemScreen/RootUI" } })
        {
            Run("status E_BEAHERO", "click BeAHero/UIRoot/" + button[0]);
            Assert.True(Shown(button[1]));
            // Each workshop button also hides the be-a-hero root.
            Assert.False(Shown("BeAHero/UIRoot"));
        }
        Run("status E_BEAHERO", "click BeAHero/UIRoot/Quit");
        Assert.False(Shown("BeAHero/UIRoot"));
    }

    [Fact]
    public void ShortcutsOpenWhatTheyNameAndFirstBloodSetsTheUnlockLevel()
    {
        foreach (string[] button in new[] { new[] { "enhance", "Workshop/RootUI" }, new[] { "fix", "Blacksmith/RootUI" }, new[] { "insethole", "GemScreen/RootUI" }, new[] { "getreward", "GameGetRewardPanel/m_rootUI" } })
        {
            Run("click Shortcuts/" + button[0]);
            Assert.True(Shown(button[1]));
        }
        Run("click Shortcuts/firstBlood");
        // The firstBlood shortcut sets the unlock level to 22.
        Assert.Equal(22, UnLock_Datas.UnLockLV);
    }

    [Fact]
    public void PreviewRedressesTheSameRoleAndLoadsAnotherRolesModel()
    {
        InGameDummy dummy = GameUIMainMenu.Instance.m_dummy;
        dummy.SetRoleData(1, 0, new[] { 11, 12 });
        // Three frames let the role model load under the dummy's position.
        Run("frames 3");
        Transform model = dummy.mDummyPosition.GetChild(0);
        Assert.Equal("Role/1021(Clone)", model.name);
        Assert.Equal(Quaternion.identity, model.localRotation);
        // Same role again: the model already loaded is kept and only its dress items change, so
        // the earlier transform still holds 13.
        dummy.SetRoleData(1, 0, new[] { 13 });
        Assert.Equal(new[] { 13 }, model.GetComponent<PlayerDress>().m_DressingItems);
        dummy.SetRoleData(2, 1, new[] { 14 });
        // A different role replaces the model, so the child is fetched again.
        Run("frames 3");
        model = dummy.mDummyPosition.GetChild(0);
        Assert.Equal("Role/1024(Clone)", model.name);
        Assert.Equal(new[] { 14 }, model.GetComponent<PlayerDress>().m_DressingItems);
    }
}
