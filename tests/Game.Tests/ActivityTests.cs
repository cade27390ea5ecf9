/*
 * Drives the activity panel and the reward screen through SceneTest's text commands. Each test
 * feeds server data with "reply 162 …", presses widgets with "click", then searches the text that
 * Run returns for rendered labels or for the outgoing request 162 and its keyed payload. xUnit
 * builds a new instance for each test, so the constructor's warm-prompt send and one frame run
 * before every test. The weekly cells are found through ItemPosID and the real current weekday, so
 * the expected cell and request key change with the day the tests run. VipGold is raised partway
 * through a test to move past the diamond checks.
 */
using System;
using Xunit;

/// <summary>The activity panel: the weekly sign-in reward, the daily offer, the tab buttons and the day events; and the reward screen's buttons.</summary>
public class ActivityTests : SceneTest
{
    /// <summary>
    /// The trailing slash lets child names be appended directly; TrimEnd('/') gives back the
    /// panel's own path when the whole panel is shown.
    /// </summary>
    const string Panel = "UIActivityPanel/m_root/";
    const string Box = Panel + "EveryDayRewardBox/";
    /// <summary>
    /// Reply field 5: eight semicolon-separated comma pairs, one for each reward cell.
    /// </summary>
    const string Items = "5=\"2001,2;3001,1;4001,1;2001,1;3001,2;4001,2;2001,3;1005,1\"";
    /// <summary>
    /// Maps a cell index to a day number; TodayCell inverts it with Array.IndexOf, so Monday (1) is
    /// cell 0 and Sunday (0) is cell 6, while cell 7 holds 7, which no DayOfWeek reaches, so it
    /// stays the bonus cell used below.
    /// </summary>
    static readonly int[] ItemPosID = { 1, 2, 3, 4, 5, 6, 0, 7 };

    public ActivityTests() { Run("send UIActivityPanel SetShowWarmPrompt", "frames 1"); }

    /// <summary>Today claimable, every other day claimed.</summary>
    static string States()
    {
        string[] states = { "1", "1", "1", "1", "1", "1", "1", "1" };
        // DayOfWeek runs 0 to 6, so the eighth flag is always "1"; on a Wednesday (3) the result
        // is 4="1,1,1,0,1,1,1,1".
        states[(int)DateTime.Now.DayOfWeek] = "0";
        return "4=\"" + string.Join(",", states) + "\"";
    }

    /// <summary>
    /// Every weekday 0 to 6 is in ItemPosID, so IndexOf never yields -1 here.
    /// </summary>
    static string TodayCell { get { return Box + "EveryDayRewardPanel/Cells/template(Clone)[" + Array.IndexOf(ItemPosID, (int)DateTime.Now.DayOfWeek) + "]"; } }

    [Fact]
    public void TodaysRewardIsClaimedAndTheResultShown()
    {
        Run("reply 162 " + States() + " " + Items);
        string shown = Run("show " + TodayCell);
        Assert.Contains("buttonLabel \"Claim\"\n    whiteButton sprite=", shown);
        // The claim request carries the weekday number itself, not the cell index.
        Assert.Contains("request 162 reliable {101=" + (int)DateTime.Now.DayOfWeek + "}", Run("click " + TodayCell + "/Button"));
        // Field 6 "day,1" reports a successful claim, and the dialog is expected to show the
        // all-week message.
        Assert.Contains("\"All week claimed: the seven-day reward waits.\"", Run("reply 162 6=\"" + (int)DateTime.Now.DayOfWeek + ",1\"", "show " + Box + "dialog"));
        // The earlier dialog is cancelled first; 6="0,0" then reports a failed claim.
        Assert.Contains("\"The claim failed.\"", Run("click " + Box + "dialog/buttonCancel", "reply 162 6=\"0,0\"", "show " + Box + "dialog"));
        string cell = Box + "EveryDayRewardPanel/Cells/template(Clone)";
        // A reply holding only two pairs rebuilds the cells; the first cell is expected with a
        // hidden background, an empty label and a hidden count.
        Assert.Contains("background hidden\n  label \"\"\n  CountLabel \"\" hidden", Run("reply 162 5=\"2001,2;999999,1\"", "show " + cell));
        Assert.Contains("label \"\"\n  CountLabel \"\" hidden", Run("show " + cell + "[1]"));
    }

    [Fact]
    public void AMissedDayAsksForDiamondsAndAFullBagRefuses()
    {
        Run("reply 162 " + States() + " " + Items);
        // Cell 3 maps to day 4 through ItemPosID, which is why the request below carries 101=4.
        string cell = Box + "EveryDayRewardPanel/Cells/template(Clone)[3]";
        // setButtonType 2 puts the button into the make-up state, whatever the states reply said.
        Run("send " + cell + "/Button setButtonType 2", "click " + cell + "/Button");
        Assert.Contains("\"Making up a day costs 521 diamonds.\"", Run("show " + Box + "dialog/label"));
        // The hero's diamonds fall short at this point; the 600 set next covers the 521 price.
        Assert.Contains("\"Not enough diamonds.\"", Run("click " + Box + "dialog/buttonOK", "show " + Box + "dialog/label"));
        Hero.MyHero.VipGold = 600;
        Run("send " + cell + "/Button setButtonType 2", "click " + cell + "/Button");
        Assert.Contains("request 162 reliable {101=4}", Run("click " + Box + "dialog/buttonOK"));
        while (Hero.MyHero.HeroBackpack.GridEmptyNum() > 0) Hero.MyHero.PickupDropItem(InvGameItem.createNewItem(1001, 0, false), false);
        // The loop above filled every empty grid with item 1001, so the bonus cell, set to type 1,
        // must refuse.
        string bonus = Box + "EveryDayRewardPanel/Cells/template(Clone)[7]";
        Run("click " + Box + "dialog/buttonCancel", "send " + bonus + "/Button setButtonType 1", "click " + bonus + "/Button");
        Assert.Contains("\"Your bag is full.\"", Run("show " + Box + "dialog/label"));
    }

    [Fact]
    public void DailyOfferIsShownBoughtAndMarkedBought()
    {
        // The first value of field 13 returns as key 105 in the buy request; the fourth, 100,
        // shows as labelLast and the fifth, 60, as labelNow.
        string shown = Run("reply 162 13=\"3,2001,5,100,60\"", "show " + Panel + "EveryDayPanelShopBox");
        Assert.Contains("labelName \"Health Potion\"", shown);
        Assert.Contains("labelNow \"60\"", shown);
        Assert.Contains("labelLast \"100\"", shown);
        Assert.Contains("\"Not enough diamonds.\"", Run("click " + Panel + "EveryDayPanelShopBox/shopPanel/buy", "show MessageBox/m_root/m_lblText"));
        Hero.MyHero.VipGold = 100;
        // The label follows VipGold with no click in between.
        Assert.Contains("vipGold \"100\"", Run("show " + Panel + "EveryDayPanelShopBox/vipGold"));
        // The first click closes the refusal box; buy then opens a confirmation, and its yes
        // button sends the request.
        Run("click MessageBox/m_root/m_btnYes", "click " + Panel + "EveryDayPanelShopBox/shopPanel/buy");
        Assert.Contains("request 162 reliable {105=3}", Run("click MessageBox/m_root/m_btnYes"));
        Assert.Contains("\"Bought.\"", Run("reply 162 14=1", "show MessageBox/m_root/m_lblText"));
        Assert.Contains("buttonLabel \"Bought\"", Run("show " + Panel + "EveryDayPanelShopBox/buttonLabel"));
        // The "Bought." box is closed before 14=0 reports a failed purchase.
        Assert.Contains("\"The purchase failed.\"", Run("click MessageBox/m_root/m_btnYes", "reply 162 14=0", "show MessageBox/m_root/m_lblText"));
    }

    [Fact]
    public void TabsOpenTheirPagesAndTheGiftClaimsOnlyWhenItsStatusAllows()
    {
        Assert.Contains("m_lblActive \"Events\"", Run("click " + Panel + "Actions", "show " + Panel.TrimEnd('/')));
        string shown = Run("click " + Panel + "FirstConsumption", "show " + Panel.TrimEnd('/'));
        Assert.Contains("FirstConsumption\n", shown);
        Assert.DoesNotContain("ActivePanel", shown);
        // Status 15=2 keeps the reward list hidden, and 15=1 lets it open.
        Run("reply 162 15=2", "click " + Panel + "OpenRewardDialog");
        Assert.False(FirstConsumptionBox.instance.m_rewardList.activeSelf);
        Run("reply 162 15=1", "click " + Panel + "OpenRewardDialog");
        Assert.True(FirstConsumptionBox.instance.m_rewardList.activeSelf);
        Assert.Contains("request 162 reliable {107=1}", Run("click " + Panel + "GetReward"));
        // Pay sends nothing and leaves the balance at 0.
        Assert.DoesNotContain("request", Run("click " + Panel + "Pay"));
        Assert.Equal(0, Hero.MyHero.VipGold);
    }

    [Fact]
    public void RedeemingSendsASevenOrEightDigitCodeAndRefusesOthers()
    {
        Run("send " + Panel + "ActNumInput OnInput 123");
        Assert.Contains("\"That code is not valid.\"", Run("click " + Panel + "Exchage", "show MessageBox/m_root/m_lblText"));
        // OnInput appends to the earlier input: "123" plus "4567" gives the seven digits 1234567,
        // which is accepted, while the three digits alone were refused.
        Run("click MessageBox/m_root/m_btnYes", "send " + Panel + "ActNumInput OnInput 4567");
        Assert.Contains("request 162 reliable {108=1234567}", Run("click " + Panel + "Exchage"));
        Assert.Equal(1234567, UIActivityPanel.instance.ActiveNum);
    }

    [Fact]
    public void DayActivenessListsTheDayEventsAndAsksForItsAward()
    {
        string shown = Run("click " + Panel + "DayActiveness", "frames 1", "show " + Panel + "DayEventManager/m_grid");
        // Counts entries whose names contain m_template10; three day events are expected.
        Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(shown, "m_template10").Count);
        Assert.Contains("m_template1001\n    m_lblTitle \"Enhance an item\"", shown);
        Assert.Contains("request 162 reliable {106=0}", Run("click " + Panel + "GetDayActivenessItem"));
    }

    [Fact]
    public void RewardScreenQuitsToTheStartAndClaims()
    {
        // The E_GETREWARD status opens the reward screen before its button is clicked.
        Assert.Contains("request 162 reliable {110=0}", Run("status E_GETREWARD", "click GameGetRewardPanel/m_rootUI/GetReward"));
        Run("click GameGetRewardPanel/m_rootUI/Quit");
        Assert.Equal(GameUIMainMenu.E_UISTATUS.E_GAMESTART, GameUIMainMenu.Instance.mCurStatus);
        Assert.False(GameGetRewardPanel.Instance.m_rootUI.activeSelf);
    }
}
