/*
 * Covers several HUD screens with one pattern: replies and events push server data in, clicks and
 * drags act, and the test checks the shown text, scene objects or Hero.MyHero state. Chat lines go
 * out as request 171, with the channel in key 0, the hero's name Arthur in key 1 and the text in
 * key 2. Unlike the other screens' requests, these are not marked reliable. Send is the shared
 * helper, and the other tests open their screen with a status command or SetShow.
 */
using UnityEngine;
using Xunit;

/// <summary>The chat box, the friend lists, the mail attachment, the NPC dialog lines, the auction slot and the level entries.</summary>
public class ChatFriendsMailTests : SceneTest
{
    const string Chat = "GameUIHUDChatBox/m_maxRoot/";
    const string Bag = "Equipment/m_characterRootUI/m_equipmentUI/m_goodsItemPage/";
    const string Auction = "GameUIAuction/m_root/AuctionSlot";

    /// <summary>
    /// Returns the output of the send click, where the outgoing request appears.
    /// </summary>
    static string Send(string text) { return Run("send " + Chat + "m_input OnInput " + text, "click " + Chat + "SENDTEXT"); }

    [Fact]
    public void ChatLinesComeInTheirChannelColourAndGoOutOnTheChosenChannel()
    {
        // A channel 1 line is shown in the colour ce7013 and closed with [-].
        Assert.Contains("m_lblChat \"[ce7013]Merlin: hello there[-]\"", Run("reply 171 0=1 1=Merlin 2=\"hello there\"", "show " + Chat + "m_lblChat"));
        Assert.Contains("request 171 {0=1, 1=Arthur, 2=hi}", Send("hi"));
        Run("click " + Chat + "CHOOSECHANNEL");
        Assert.True(Scene.Find(Chat + "chooseChannel").activeSelf);
        Assert.Contains("m_lblChannel \"[2461fa]Troops[-]\"", Run("click " + Chat + "chooseChannel/CHANNEL_3", "show " + Chat + "m_lblChannel"));
        Assert.False(Scene.Find(Chat + "chooseChannel").activeSelf);
        // After CHANNEL_3 is picked, key 0 carries 3.
        Assert.Contains("request 171 {0=3, 1=Arthur, 2=yo}", Send("yo"));
        // SHOWHIDE toggles m_maxRoot each time it is clicked.
        Run("click GameUIHUDChatBox/SHOWHIDE");
        Assert.False(Scene.Find(Chat.TrimEnd('/')).activeSelf);
        Run("click GameUIHUDChatBox/SHOWHIDE");
        Assert.True(Scene.Find(Chat.TrimEnd('/')).activeSelf);
    }

    [Fact]
    public void BrowsingUpWalksBackThroughTheSentLinesAndWraps()
    {
        Send("hi");
        Send("yo");
        // Browsing starts at the newest line, goes to the oldest, then wraps back: yo, hi, yo.
        foreach (string expected in new[] { "yo", "hi", "yo" })
            Assert.Contains("label \"" + expected + "\"", Run("click " + Chat + "ChatUp", "show " + Chat + "m_input"));
    }

    [Fact]
    public void TalkingToSelfNeedsANameAndSendsToIt()
    {
        // With an empty SelfName, the channel label stays empty.
        Run("click " + Chat + "Oneself");
        Assert.Contains("m_lblChannel \"\"", Run("show " + Chat + "m_lblChannel"));
        Run("set " + Chat + "Oneself/SelfName UILabel.text Merlin", "click " + Chat + "Oneself");
        Assert.Contains("m_lblChannel \"[f064a5]Merlin[-]\"", Run("show " + Chat + "m_lblChannel"));
        // Talking to oneself uses channel 7 and puts the target name in key 5.
        Assert.Contains("request 171 {0=7, 1=Arthur, 2=psst, 5=Merlin}", Send("psst"));
    }

    [Fact]
    public void ReviveTimeShowsMinutesFromSixtySecondsAndNothingBelowZero()
    {
        // 150 seconds shows as 2 minutes (150/60, truncated) and 59 stays in seconds; the -1 event
        // and the one with 1=2b add no line, so only two lines are expected.
        string shown = Run("event 20 1=1b 2=150 3=2b", "event 20 1=1b 2=59 3=0b", "event 20 1=1b 2=-1 3=0b", "event 20 1=2b", "show " + Chat + "m_lblChat");
        Assert.Contains("m_lblChat \"[9865f6]The wild boss returns in 2 minutes.[-]\n[ffffff]The wild boss returns in 59 seconds.[-]\"", shown);
    }

    [Fact]
    public void FriendListsShowARowEach()
    {
        // Two friend rows and one friend request are expected.
        string shown = Run("status E_FRIEND", "show GameUIFriend");
        Assert.Contains("m_lblName \"Merlin\"", shown);
        Assert.Contains("m_lblName \"Gawain\"", shown);
        Assert.Contains("m_lblText \"Lancelot asks to be your friend.\"", shown);
    }

    [Fact]
    public void MailAttachmentIsCheckedAloneAndShownWithItsCount()
    {
        const string Mail = "UIMailPanelControl/UIRootMailpanel/";
        // Clicking mail0 and then mail1 must leave only mail1 checked.
        Run("send UIMailPanelControl SetShow true", "click " + Mail + "mail0", "click " + Mail + "mail1");
        Assert.Contains("UIcheck sprite= hidden", Run("show " + Mail + "mail0"));
        Assert.DoesNotContain("hidden", Run("show " + Mail + "mail1/UIcheck"));
        Assert.Contains("\"[3966a6]Steel Helm\"", Run("show " + Mail + "LeftShow/Data_NorDetail/BaseTitleName"));
        Assert.Contains("icon sprite=helm_02", Run("show " + Mail + "m_sendIcon"));
        // The slot index is set on mail2's component before the click, so the icon shows the count
        // of 2 from that slot.
        Run("set " + Mail + "mail2 UIsendmailSlot.slot 7", "click " + Mail + "mail2");
        Assert.Contains("Num \"2\"", Run("show " + Mail + "m_sendIcon"));
    }

    [Fact]
    public void DialogLinesShowTheirTasksAndAClickRunsTheLine()
    {
        string shown = Run("status E_NPCDIALOG", "frames 1", "show GameUIDialog");
        Assert.Contains("m_showText \"Clear the bandit camp(under way)\"", shown);
        Assert.Contains("m_showText \"Deliver the letter(new)\"", shown);
        Assert.Contains("m_showText \"Collect herbs(done)\"", shown);
        // Colours are compared as their ToString text: line0 is yellow and line1 is white.
        Assert.Equal(Color.yellow.ToString(), Scene.Find("GameUIDialog/m_root/line0").GetComponent<UIDialogLine>().m_showText.color.ToString());
        Assert.Equal(Color.white.ToString(), Scene.Find("GameUIDialog/m_root/line1").GetComponent<UIDialogLine>().m_showText.color.ToString());
        // Clicking line1 sends task 2 with its status, UNACCEPTED.
        Assert.Contains("request 130 reliable {1=2, 2=" + (int)TASK_STATUS.UNACCEPTED + "}", Run("click GameUIDialog/m_root/line1"));
    }

    [Fact]
    public void AuctionSlotTakesAnItemGivesBackTheOldOneAndReturnsItOnPickup()
    {
        // Dragging slot0 moves the Iron Sword out of the bag and into the auction slot.
        Run("status E_AUCTION", "drag " + Bag + "slot0 " + Auction);
        Assert.Equal("Iron Sword", Hero.MyHero.GetTryAuctionItem().baseItem.name);
        Assert.Null(Hero.MyHero.HeroBackpack.GetItemByIndex(0));
        // A second drag swaps items: the helm shows in the slot, and the sword goes back to the
        // bag as its single base-1001 item.
        Run("drag " + Bag + "slot1 " + Auction);
        Assert.Contains("icon sprite=helm_02", Run("frames 1", "show " + Auction));
        Assert.Equal(1, Hero.MyHero.GetItemCountByBaseItemUID(1001));
        // Dragging the slot out returns the helm (base 1002) to the bag and hides the icon.
        Run("drag " + Auction + " GameUIAuction/m_root", "frames 1");
        Assert.Null(Hero.MyHero.GetTryAuctionItem());
        Assert.Contains("icon sprite=helm_02 hidden", Run("show " + Auction));
        Assert.Equal(1, Hero.MyHero.GetItemCountByBaseItemUID(1002));
    }

    [Fact]
    public void LevelEntryClickedWhenAvailableShowsItsDetailAndIsHighlightedAlone()
    {
        const string Levels = "GameUILevelSelector/m_root/";
        Assert.Contains("m_levelName \"The Dark Keep\"", Run("status E_LEVELSELECTOR", "show " + Levels + "level2"));
        // Clicks go to level1, level0 and level2 in that order; only level0 changes the detail and
        // the highlight, so the other two clicks leave the selection as it was.
        Run("click " + Levels + "level1", "click " + Levels + "level0", "click " + Levels + "level2");
        Assert.Contains("m_lblDetail \"The Green Valley\"", Run("show " + Levels + "m_lblDetail"));
        Assert.DoesNotContain("hidden", Run("show " + Levels + "level0/m_imgSelect"));
        Assert.Contains("hidden", Run("show " + Levels + "level1/m_imgSelect"));
        Assert.Contains("hidden", Run("show " + Levels + "level2/m_imgSelect"));
    }
}
