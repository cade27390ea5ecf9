/*
 * Tests the lottery screen. Opening and closing send request 148 with UI_OPEN and UI_CLOSE. A box
 * choice shows its prices and progress. A draw is either refused with a message or sent as request
 * 148 with LOTTERY. A result reply carries a centre prize (key 3), the copper progress (key 2),
 * and parallel item and count lists (keys 7 and 8), which are shown in pages after the animation
 * frames have run.
 */
using UnityEngine;
using Xunit;

/// <summary>The lottery screen.</summary>
public class LotteryTests : SceneTest
{
    const string Root = "Lottery/UIRoot/";

    [Fact]
    public void OpeningAndClosingTellTheServer()
    {
        Assert.Contains("request 148 reliable {1=UI_OPEN}", Run("status E_GAQIA"));
        // Closing also returns the menu to the public zone and hides the lottery root.
        Assert.Contains("request 148 reliable {1=UI_CLOSE}", Run("click " + Root + "BeginPanel/closeBeginPanel"));
        Assert.Equal(GameUIMainMenu.E_UISTATUS.E_PUBLICZONE, GameUIMainMenu.Instance.mCurStatus);
        Assert.DoesNotContain("UIRoot", Run("show Lottery"));
    }

    [Fact]
    public void ChoosingABoxShowsItsPricesAndProgressAndAFullOneOffersOnlyTheBigPrize()
    {
        string shown = Run("status E_GAQIA", "click " + Root + "BeginPanel/chooseCopper", "show Lottery");
        Assert.Contains("GaqiaTitle \"Copper box\"", shown);
        Assert.Contains("searchingTen_price \"90\"", shown);
        // The copper box shows 40 of 100 progress, and the ten-draw price is 90.
        Assert.Contains("searchPage \"40/100\"", shown);
        Assert.Contains("lbl_SearchingOne \"Draw once\"", shown);
        shown = Run("click " + Root + "GaqiaPanel/closeGaqiaPanel", "status E_GAQIA", "click " + Root + "BeginPanel/chooseGold", "show Lottery");
        // The gold box is full, so the single draw offers only the big prize. The first button is
        // greyed, its collider is off, and the fifty-draw button takes no clicks.
        Assert.Contains("lbl_SearchingOne \"Draw the big prize\"", shown);
        GaqiaBtnColor button = GameUIGaQia.Instance.gaqiabtncolor[0];
        Assert.Equal(Color.grey, button.background.color);
        Assert.False(button.box_collider.enabled);
        Assert.Contains("searchingFifty takes no clicks", Run("click " + Root + "GaqiaPanel/searchingFifty"));
    }

    [Fact]
    public void ADrawTheHeroCannotPayShowsTheBoxElseItIsSentAndThePotShakes()
    {
        Run("status E_GAQIA", "click " + Root + "BeginPanel/chooseCopper");
        // With too few diamonds the ten-draw sends nothing and shows a message instead.
        Assert.DoesNotContain("request", Run("click " + Root + "GaqiaPanel/searchingTen"));
        Assert.Contains("\"Not enough diamonds.\"", Run("show MessageBox/m_root/m_lblText"));
        Hero.MyHero.VipGold = 100;
        // With 100 diamonds the same click sends the draw. Five frames later the pot is rotated,
        // and the shown balance is still 100.
        Assert.Contains("request 148 reliable {2=1, 3=2, 1=LOTTERY}", Run("click MessageBox/m_root/m_btnYes", "click " + Root + "GaqiaPanel/searchingTen"));
        Run("frames 5");
        Assert.NotEqual(Quaternion.identity, GameUIGaQia.Instance.Pot.transform.localRotation);
        Assert.Contains("PlayerVIPGold \"100\"", Run("show " + Root + "PlayerVIPGold"));
    }

    [Fact]
    public void TheResultShowsThePrizeFillsThePagesAndTheHistory()
    {
        Hero.MyHero.VipGold = 1000;
        Run("status E_GAQIA", "click " + Root + "BeginPanel/chooseCopper", "click " + Root + "GaqiaPanel/searchingTen");
        // Key 2=60 becomes the hero's copper progress and key 3=1005 the centre icon. Keys 7 and 8
        // pair six items with counts.
        Run("reply 148 1=1 2=60 3=1005 4=1 5=2001 6=3 7=2001,3001,4001,3002,2001,480001 8=3,1,1,2,1,1", "frames 255");
        Assert.Equal(60, Hero.MyHero.SearchingTroughCopper);
        Assert.Equal("sword_05", CenterIcon.Instace.Icon.spriteName);
        Run("frames 200");
        string shown = Run("show " + Root + "ResultPanel", "show " + Root + "Pages", "show " + Root + "result_Icons0");
        // Page 2's first icon is the sixth prize (480001 with count 1), so a page holds five and
        // six prizes make "1/2".
        Assert.Contains("Pages \"1/2\"", shown);
        Assert.Contains("Icon sprite=potion_red\n  Num \"3\"", shown);
        Assert.Contains("Icon sprite=stone_identify\n  Num \"1\"", Run("click " + Root + "ResultPanel/btnDown", "show " + Root + "result_Icons0"));
        // The history list fills after 300 more frames.
        Assert.Contains("m_name \"Arthur\"", Run("frames 300", "show " + Root + "history_Icon0"));
    }

    [Fact]
    public void ADrawOfOnePrizeShowsIt()
    {
        // A one-prize reply with trailing commas still shows that prize and its count of 1.
        Run("status E_GAQIA", "send Lottery UseMask true", "reply 148 1=1 2=60 3=0 4=0 5=3001 6=1 7=3001, 8=1,", "frames 455");
        Assert.Contains("Icon sprite=stone_blue\n  Num \"1\"", Run("show " + Root + "result_Icons0"));
    }

    [Fact]
    public void BigPrizeIconsShowTheirItemsAndOpenTheTooltip()
    {
        Run("status E_GAQIA", "click " + Root + "BeginPanel/chooseSilver");
        Assert.Contains("Icon sprite=sword_05", Run("show " + Root + "big_Icon0"));
        // Clicking a big-prize icon opens its tooltip with the item's quality colour.
        Assert.Contains("BaseTitleName \"[ebcd59]Dragon Blade\"", Run("click " + Root + "big_Icon0", "show " + Root + "boUIEquipProperty"));
    }
}
