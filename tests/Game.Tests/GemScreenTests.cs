/*
 * Tests the gem screen's five tabs against the items that the login puts on the hero. The
 * constructor shows the screen and runs one frame. Each test then sends InsetStoneStatus to pick a
 * tab, clicks a grid cell, adds it with addtoicon, and presses that tab's button. Forge actions go
 * out as request 120, where key 0 holds 18 for punching a hole and 19 for removing a gem. The
 * gold, VIP and diamond checks show which steps stop at a message box instead of sending.
 */
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The gem screen's five tabs, on the items the login gave the hero.</summary>
public class GemScreenTests : SceneTest
{
    const string Root = "GemScreen/RootUI/";

    /// <summary>
    /// SetShow alone leaves the grids unbuilt until one frame has run.
    /// </summary>
    public GemScreenTests() { Run("send GemScreen SetShow true", "frames 1"); }

    /// <summary>
    /// The helm worn in equipment slot 2. Its UID is what the remove request and the detail event
    /// name.
    /// </summary>
    static InvGameItem WornHelm { get { return Hero.MyHero.myRoleData.Equipments[2]; } }

    [Fact]
    public void TabsListTheirItemsMarkingWornAndBoundAndSplittingStacksByBinding()
    {
        string shown = Run("show " + Root + "Panel_1");
        // The worn helm carries the "E" label and a visible bind sprite. The same gem appears
        // twice: an unbound stack of 2 (bind sprite hidden) and a bound one of 1.
        Assert.Contains("UIIsBing sprite=\n      icon sprite=helm_03\n      background\n      label \"E\"", shown);
        Assert.Contains("UIIsBing sprite= hidden\n      icon sprite=gem_red\n      background\n      label \"2\"", shown);
        Assert.Contains("UIIsBing sprite=\n      icon sprite=gem_red\n      background\n      label \"1\"", shown);
        // Before any tab is picked, the left side shows the inset tab's explanation.
        Assert.Contains("    m_InsetStoneLeft\n      LeftShow_explain\n", Run("show GemScreen"));
        shown = Run("send GemScreen InsetStoneStatus hitHole", "show GemScreen");
        // The hole tab lists four items, and the first panel is hidden once another tab is active.
        Assert.Equal(4, Regex.Matches(shown, "m_template").Count);
        Assert.DoesNotContain("Panel_1", shown);
    }

    [Fact]
    public void SelectingShowsOneCheckTheTooltipAndTheHoleMakesTheButtonUsable()
    {
        Run("send GemScreen InsetStoneStatus stonePickup", "click " + Root + "Panel_4/m_StonePickupGrid/m_template(Clone)");
        string shown = Run("show " + Root + "m_PickUpLeft");
        Assert.Contains("BaseTitleName \"[6e1086]Guard Helm\"", shown);
        // Exactly one check mark shows after a single cell is clicked.
        Assert.Single(Regex.Matches(Run("show " + Root + "Panel_4"), "UIcheck sprite=\n"));
        // Pressing the button before the item is placed in the hole opens no tip; after addtoicon
        // the same press does.
        Assert.DoesNotContain("PickupTip", Run("click " + Root + "Btn_stonePickup", "show GemScreen"));
        Assert.Contains("HoleItem sprite=helm_03", Run("click " + Root + "m_PickUpLeft/addtoicon", "show " + Root + "m_PickUpLeft"));
        Assert.Contains("PickupTip", Run("click " + Root + "Btn_stonePickup", "show GemScreen"));
    }

    [Fact]
    public void PunchingAHoleShowsTheHelpersChancesAndPriceThenSendsTheForge()
    {
        Run("send GemScreen InsetStoneStatus hitHole", "click " + Root + "Panel_2/m_HitHoleGrid/m_template(Clone)", "click " + Root + "m_HitHoleLeft/addtoicon");
        string shown = Run("click " + Root + "Btn_Hithole", "show " + Root + "HitHoleTip");
        // The first helper is held (1/1). The second is missing, so it reads 0/1 in red.
        Assert.Contains("ItemNum1 \"1/1\"", shown);
        Assert.Contains("ItemNum2 \"[ff0000]0/1\"", shown);
        Assert.Contains("basesuccess \"Base: [60b800]Success 90%\"", shown);
        Assert.Contains("finalsuccess \"Final: [60b800]Sure to succeed\"", shown);
        // The price 1700 is in coins, so the coin sprite shows and the diamond sprite is hidden.
        Assert.Contains("price \"1700\"\n  coins sprite=\n  diamond sprite= hidden", shown);
        int sword = Hero.MyHero.HeroBackpack.GetItemByIndex(0).ItemUID;
        // The request names the sword's UID and 440001 under key 2. After it is sent, the tip
        // closes.
        Assert.Contains("request 120 reliable {0=18, 1=" + sword + ", 2=440001, 3=0, 4=0}", Run("click " + Root + "HitHoleTip/HitHoleComfirm"));
        Assert.DoesNotContain("HitHoleTip", Run("show GemScreen"));

        // Setting gold to 100 and VIP to 1 makes the base chance sure to succeed, but confirming
        // sends nothing and reports too little gold.
        Hero.MyHero.Gold = 100;
        Hero.MyHero.VipLevel = 1;
        Run("click " + Root + "Panel_2/m_HitHoleGrid/m_template(Clone)", "click " + Root + "m_HitHoleLeft/addtoicon");
        Assert.Contains("Base: [60b800]Sure to succeed", Run("click " + Root + "Btn_Hithole", "show " + Root + "HitHoleTip"));
        Assert.DoesNotContain("request", Run("click " + Root + "HitHoleTip/HitHoleComfirm"));
        Assert.Contains("\"Not enough gold.\"", Run("show MessageBox"));
    }

    [Fact]
    public void RemovingAGemAsksThePriceAndSendsItButAnEmptyHoleOnlySaysSo()
    {
        Run("send GemScreen InsetStoneStatus stonePickup", "click " + Root + "Panel_4/m_StonePickupGrid/m_template(Clone)", "click " + Root + "m_PickUpLeft/addtoicon", "click " + Root + "Btn_stonePickup");
        // Removal costs 136 diamonds and asks first. Only yes sends the request, with the helm's
        // UID and hole 1.
        Assert.Contains("\"Remove the gem for 136 diamonds?\"", Run("click " + Root + "PickupTip/PickupComfirm", "show MessageBox"));
        Assert.Contains("request 120 reliable {0=19, 1=" + WornHelm.ItemUID + ", 2=1, 3=0, 4=0}", Run("click MessageBox/m_root/m_btnYes"));

        Run("click " + Root + "Panel_4/m_StonePickupGrid/m_template(Clone)", "click " + Root + "m_PickUpLeft/addtoicon", "click " + Root + "Btn_stonePickup");
        // SelectStone 2 picks a hole with no gem, so confirming only shows a message and sends no
        // request.
        Assert.Contains("\"This hole holds no gem.\"", Run("send " + Root + "PickupTip SelectStone 2", "click " + Root + "PickupTip/PickupComfirm", "show MessageBox"));
        // Closing the message leaves the tip open, and PickupCancel closes it.
        Assert.DoesNotContain("PickupTip", Run("click MessageBox/m_root/m_btnYes", "click " + Root + "PickupTip/PickupCancel", "show GemScreen"));
    }

    [Fact]
    public void CombineShowsTheNextGemAndItsPrice()
    {
        // Combine shows the next gem's name in its quality colour and a price of 500 coins.
        string shown = Run("send GemScreen InsetStoneStatus stoneCombine", "click " + Root + "Panel_3/m_StoneCombineGrid/m_template(Clone)", "show " + Root + "m_StoneCombineLeft");
        Assert.Contains("nextName \"[ae663e]Fine Ruby\"", shown);
        Assert.Contains("price \"500 coins\"", shown);
    }

    [Fact]
    public void UpgradeTabShowsTheSelectedItemAndRedrawsItOnItemDetail()
    {
        Run("send GemScreen InsetStoneStatus diamondUpgrade", "click " + Root + "Panel_5/m_DiamondUpgradeGrid/m_template(Clone)");
        // The upgrade panel shows base attack 40 plus a bonus of 4. Event 3 with the helm's UID
        // redraws the bonus as 6.
        Assert.Contains("BaseAttack \"[ffff00]40+[00ff00]4\"", Run("show " + Root + "m_DiamondUpgradeLeft/Data_NorDetail"));
        Assert.Contains("BaseAttack \"[ffff00]40+[00ff00]6\"", Run("event 3 1=" + WornHelm.ItemUID + " 2=3 3=1", "show " + Root + "m_DiamondUpgradeLeft/Data_NorDetail"));
    }
}
