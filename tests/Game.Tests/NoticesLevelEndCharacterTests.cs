/*
 * Tests timed notices and scene flow: unlock tips that rotate and slide, first-kill banners that
 * queue and hold back the map name, the level-end countdown and pose, the room player's login
 * data, character slot selection and the auto-walk button. Most checks run frames and then read
 * the shown text or positions. Several tests change the hero's completed tasks, VIP gold or room
 * players to choose which branch runs.
 */
using UnityEngine;
using Xunit;

/// <summary>The in-game notices (unlock tips, first-kill banner, map name), the level end, the room player, the character select and the auto-walk button.</summary>
public class NoticesLevelEndCharacterTests : SceneTest
{
    /// <summary>
    /// The shown label's prefix including its opening quote, so Contains matches the start of the
    /// tip text.
    /// </summary>
    const string Tip = "m_TipShowText \"";
    const string Workshop = "The workshop is open: enhance your gear.";
    const string Gems = "The gem screen is open: inset your gems.";

    static string ShownTip() { return Run("show ShowTips/m_TipShowText"); }

    [Fact]
    public void UnlockTipsChangeEveryFiveSecondsStepBothWaysAndSlide()
    {
        // With the default completed tasks there are two tips. showDetail starts at the workshop
        // tip and 250 frames later switches to the gems tip.
        Assert.Contains(Tip + Workshop, Run("send ShowTips showDetail", "show ShowTips/m_TipShowText"));
        Assert.Contains(Tip + Gems, Run("frames 250", "show ShowTips/m_TipShowText"));
        // Stepping right from the second tip wraps to the first, and stepping left wraps back.
        Run("send ShowTips TipTextRight");
        Assert.Contains(Tip + Workshop, ShownTip());
        Run("send ShowTips TipTextLeft");
        Assert.Contains(Tip + Gems, ShownTip());
        Transform panel = Scene.Find("ShowTips/m_TipShowPanel").transform;
        // PopUpTipShow toggles: the first call slides the panel to x 240 and the second back to 0.
        Run("send ShowTips PopUpTipShow", "frames 100");
        Assert.Equal(240f, panel.localPosition.x);
        Run("send ShowTips PopUpTipShow", "frames 100");
        Assert.Equal(0f, panel.localPosition.x);
        // With no completed tasks the only tip is the general one. Adding task 1 makes showDetail
        // start at the workshop tip again.
        Hero.MyHero.m_CompleteTask.Clear();
        Assert.Contains(Tip + "Talk to the people of the map.\"", Run("send ShowTips showDetail", "show ShowTips/m_TipShowText"));
        Hero.MyHero.m_CompleteTask.Add(1);
        Assert.Contains(Tip + Workshop, Run("send ShowTips showDetail", "show ShowTips/m_TipShowText"));
        Hero.MyHero.m_CompleteTask.Clear();
        // The index moved on the one-tip list does not carry over: with task 1 back, showDetail
        // still starts at the workshop tip.
        Run("send ShowTips showDetail", "send ShowTips TipTextLeft");
        Hero.MyHero.m_CompleteTask.Add(1);
        Assert.Contains(Tip + Workshop, Run("send ShowTips showDetail", "show ShowTips/m_TipShowText"));
    }

    [Fact]
    public void FirstKillBannerScrollsFadesThenTheNextFollowsAndHoldsOffTheMapName()
    {
        // Two banners are queued, and the first shows while the scene-load map name stays
        // inactive.
        Run("send FirstBlood showDetail first", "send FirstBlood showDetail second", "event 7 1=101");
        Assert.Contains("lbl_pushtextshow \"first\"", Run("show FirstBlood"));
        Assert.False(Scene.Find("PushText/UIroot").activeSelf);
        Transform label = Scene.Find("FirstBlood/UIroot/lbl_pushtextshow").transform;
        Run("frames 100");
        // After 100 frames the first banner has scrolled to about x 0.
        Assert.InRange(label.localPosition.x, -5f, 5f);
        Assert.Contains("alpha=", Run("frames 350", "show FirstBlood/UIroot/background"));
        // Once the first fades, the second banner appears and starts scrolling from the right.
        Assert.Contains("lbl_pushtextshow \"second\"", Run("frames 150", "show FirstBlood"));
        Assert.InRange(label.localPosition.x, 0f, 200f);
        // After both banners only the empty FirstBlood root remains.
        Assert.Equal("FirstBlood\n", Run("frames 600", "show FirstBlood"));
    }

    [Fact]
    public void MapNameShowsWhenASceneLoadsAndFadesAway()
    {
        // Loading scene 102 shows its name and a teaching hint and sets the target frame rate to
        // 60.
        string shown = Run("event 7 1=102", "show PushText", "show Teaching");
        Assert.Contains("lbl_pushtextshow \"Dark Forest\"", shown);
        Assert.Contains("m_lblHint \"Follow the road to the village.\"", shown);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Contains("alpha=", Run("frames 200", "show PushText"));
        Assert.Equal("PushText\n", Run("frames 100", "show PushText"));
    }

    [Fact]
    public void LevelEndCountsDownThenPosesThenShowsTheScoreOnce()
    {
        // Event 8 starts a 15 s countdown and marks the level finished. A repeated event 8 after
        // 50 frames shows 14 s, not 15 again.
        Assert.Contains("\"The level ends in 15 s.\"", Run("event 8", "show TextLog"));
        Assert.True(Hero.MyHero.m_bLevelFinish);
        Assert.Contains("\"The level ends in 14 s.\"", Run("frames 50", "event 8", "show TextLog"));
        Assert.Contains("m_lblMainText \"\"", Run("frames 700", "show TextLog"));
        // When the countdown ends the text clears and the hero takes its victory pose, and the
        // score panel appears only 200 frames later.
        Assert.Contains("Hero at 0,0,0 victory", Run("show Hero"));
        Assert.DoesNotContain("m_scorePanel", Run("show HUD"));
        Assert.Contains("m_scorePanel", Run("frames 200", "show HUD"));
    }

    [Fact]
    public void LevelEndInARoomPosesEveryPlayerAndMapTypeSevenEndsWithoutIt()
    {
        // Event 1 adds Player7 with model 1001 at dress index 3. At level end that player is posed
        // in GameEnd, while the hero controller's victory flag stays false.
        Run("event 1 2=7 4=1 11=0,0,0,1001,0,0,0,0,0,0,0", "event 8", "frames 760");
        Assert.Contains("Player7 at 0,0,0 victory\n      Role/1021(Clone)", Run("show GameEnd"));
        Assert.Equal(1001, Scene.Find("GameEnd/m_Photon/Player7").GetComponent<InGameDummy>().CurrentDress.m_DressingItems[3]);
        Assert.False(Hero.MyHero.heroController.m_bVictory);
        Program.Start();
        // After a restart, scene 102 ends with an empty text after 50 frames and leaves the level
        // unfinished.
        Assert.Contains("m_lblMainText \"\"", Run("event 7 1=102", "event 8", "frames 50", "show TextLog"));
        Assert.False(Hero.MyHero.m_bLevelFinish);
    }

    [Fact]
    public void RoomPlayerLoginDataComesFromTheHeroForTheMasterAndIsACopy()
    {
        Player master = new Player(1);
        master.IsMasterPlayer = true;
        master.PlayerName = "Arthur";
        RoleLoginData data = master.GenerateLoginData();
        // The master player takes its level and dressing models from the hero.
        Assert.Equal(12, data.Level);
        Assert.Equal("Arthur", data.Name);
        Assert.Equal(Hero.MyHero.DressingModels, data.ModelIDs);
        Player other = new Player(2);
        other.myRoleData.DressingModels[3] = 1001;
        int[] models = other.GenerateLoginData().ModelIDs;
        // Changing the returned model array leaves the role data at 1001, so the login data holds
        // a copy.
        models[3] = 0;
        Assert.Equal(1001, other.myRoleData.DressingModels[3]);
    }

    [Fact]
    public void CharacterSlotsSelectCreateOrAskToUnlock()
    {
        const string Slots = "Character/Facegrids/";
        Run("click " + Slots + "slot0");
        Assert.Equal(0f, Scene.Find("Character/ob_character/role0").transform.localPosition.y);
        Assert.Equal(2000f, Scene.Find("Character/ob_character/role1").transform.localPosition.y);
        // The chosen slot index is stored in PlayerPrefs under a key that includes the server IP.
        Assert.Equal(0, PlayerPrefs.GetInt("playerfacenum" + Game.Instance.GameServerIP));
        Assert.Contains("check sprite= hidden", Run("show " + Slots + "slot1"));
        Assert.DoesNotContain("hidden", Run("show " + Slots + "slot0/check"));
        Run("click " + Slots + "slot1", "click Character/m_createPage/face2");
        // An empty slot opens the create page. The face click records role type 1 and face 2, and
        // only that face is checked.
        Assert.Equal(1, GameUICharacter.Instance.m_lockerRoleType);
        Assert.Equal(2, GameUICharacter.Instance.m_lockerFace);
        string faces = Run("show Character/m_createPage");
        Assert.Contains("face1\n    face_check sprite= hidden", faces);
        Assert.Contains("face2\n    face_check sprite=\n", faces);
        Assert.Contains("\"Unlock a new role slot for 50 diamonds?\"", Run("click " + Slots + "slot2", "show MessageBox/m_root/m_lblText"));
        Assert.Contains("\"Not enough diamonds.\"", Run("click MessageBox/m_root/m_btnYes", "show MessageBox/m_root/m_lblText"));
        Hero.MyHero.VipGold = 60;
        // A locked slot costs 50 diamonds. With 60 diamonds the yes button sends request 131.
        Assert.Contains("request 131 reliable {}", Run("click MessageBox/m_root/m_btnYes", "click " + Slots + "slot2", "click MessageBox/m_root/m_btnYes"));
        Run("click " + Slots + "slot2", "click MessageBox/m_root/m_btnNo");
        // Answering no keeps role 0 selected.
        Assert.Equal(0f, Scene.Find("Character/ob_character/role0").transform.localPosition.y);
    }

    [Fact]
    public void AutoWalkButtonWalksTheHeroToItsPoint()
    {
        // Clicking WayButton walks the hero to 40,0,20 within 300 frames.
        Assert.Contains("Hero at 40,0,20", Run("click WayButton", "frames 300", "show Hero"));
    }
}
