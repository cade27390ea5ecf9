/*
 * Tests the exchange shop against a canned server list. Opening sends request 129 with 0=1. List
 * is a reply 129 whose keys 1 to 6 hold parallel comma lists, one position per entry: ids, sort
 * numbers, item ids, two more fields, and prices. Two frames let the grid and page label build
 * before they are shown. Buying picks a grid cell, then BUYITEM, then a confirmation; a stackable
 * entry asks for a count first.
 */
using Xunit;

/// <summary>The exchange shop, filled by the server's list.</summary>
public class ExchangeTests : SceneTest
{
    const string Root = "GameUIExchange/m_root/";
    /// <summary>
    /// Six entries. Key 6 holds the prices, so entry 5 costs 300 and entry 2 costs 0, which the
    /// grid shows as FREE.
    /// </summary>
    const string List = "reply 129 0=1 1=1,2,3,4,5,6 2=0,0,0,0,0,1 3=1001,2001,3001,4001,1005,1002 4=1,1,1,1,1,1 5=0,0,0,0,0,0 6=10,0,5,20,300,15";

    /// <summary>
    /// Returns the combined output so that a test can also look for the opening request.
    /// </summary>
    string Open() { return Run("status E_EXCHANGE", List, "frames 2"); }

    [Fact]
    public void OpeningAsksForTheListWhichFillsThePagesAndSorts()
    {
        Assert.Contains("request 129 reliable {0=1}", Open());
        string shown = Run("show " + Root + "m_grid", "show " + Root + "m_lblPage");
        Assert.Contains("m_lblPrice \"300\"", shown);
        Assert.Contains("m_lblPrice \"FREE\"", shown);
        // Six entries split into two pages here, so the label reads 1/2 and NEXTPAGE reaches the
        // second page.
        Assert.Contains("m_lblPage \"1/2\"", shown);
        shown = Run("click " + Root + "NEXTPAGE", "show " + Root + "m_grid");
        Assert.Contains("icon sprite=sword_01", shown);
        Assert.DoesNotContain("m_template1001", shown);
        // Only the sixth entry has sort 1 under key 2, so sort1 leaves it alone, showing its price
        // 15.
        shown = Run("click " + Root + "sort1", "show " + Root + "m_grid");
        Assert.Contains("m_lblPrice \"15\"", shown);
        Assert.Contains("sort1\n    m_imgSelect sprite=\n", Run("show " + Root.TrimEnd('/')));
        // A reply with a single entry under sort 7, followed by SelectSort 7, shows just that
        // entry's potion.
        Assert.Contains("icon sprite=potion_red", Run("reply 129 0=1 1=7, 2=7, 3=2001, 4=1, 5=0, 6=0,", "send GameUIExchange SelectSort 7", "show " + Root + "m_grid"));
    }

    [Fact]
    public void ChoosingAnItemSelectsItAndTriesItOnWhenTheClassAllows()
    {
        Open();
        PlayerDress dress = GameUIExchange.Instance.m_dummy.CurrentDress;
        Assert.Contains("m_imgSelected sprite=\n", Run("click " + Root + "m_grid/m_template1000", "show " + Root + "m_grid/m_template1000"));
        // Choosing the 300-price entry tries its item on the preview dummy, setting the weapon
        // model to 1005.
        Assert.Equal(1005, dress.m_PartModels[(int)EquipPart.EPart_Weapon]);
        Hero.MyHero.myRoleData.RoleType = (int)common.ClientInfo.MAGE;
        Run("click " + Root + "NEXTPAGE", "click " + Root + "m_grid/m_template1000");
        // With the hero set to MAGE, the item on the next page is not tried on, so the weapon
        // model stays 1005.
        Assert.Equal(1005, dress.m_PartModels[(int)EquipPart.EPart_Weapon]);
    }

    [Fact]
    public void BuyingAsksToConfirmAndAStackAsksTheCountFirst()
    {
        Open();
        Run("click " + Root + "m_grid/m_template1000", "click " + Root + "BUYITEM");
        Assert.Contains("\"Buy 1 Dragon Blade for 300 tickets?\"", Run("show MessageBox/m_root/m_lblText"));
        // Key 1 of the buy request is the entry id (5 is the 300-price entry) and key 2 is the
        // count.
        Assert.Contains("request 129 reliable {0=2, 1=5, 2=1}", Run("click MessageBox/m_root/m_btnYes"));
        // The input "\b3a" ends as a count of 3 in the confirmation, so the trailing letter is not
        // taken.
        Run("click " + Root + "m_grid/m_template1003", "click " + Root + "BUYITEM", "send MessageBox/m_root/m_input OnInput \\b3a", "click MessageBox/m_root/m_btnYes");
        Assert.Contains("\"Buy 3 Health Potion for 0 tickets?\"", Run("show MessageBox/m_root/m_lblText"));
        Assert.Contains("request 129 reliable {0=2, 1=2, 2=3}", Run("click MessageBox/m_root/m_btnYes"));
        // A reply with 0=2 prints nothing and keeps both pages.
        Assert.Equal("", Run("reply 129 0=2 1=1"));
        Assert.Contains("m_lblPage \"1/2\"", Run("show " + Root + "m_lblPage"));
    }

    [Fact]
    public void CloseGoesBackToThePublicZone()
    {
        Open();
        Run("click " + Root + "CLOSEEXCHANGE");
        Assert.Equal(GameUIMainMenu.E_UISTATUS.E_PUBLICZONE, GameUIMainMenu.Instance.mCurStatus);
        Assert.DoesNotContain("m_root", Run("show GameUIExchange"));
    }
}
