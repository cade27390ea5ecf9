/*
 * Checks the workshop's enhance, identify and wash tabs on the hero's login items. Each test opens
 * the workshop and runs a frame in the constructor, so the item lists are built before any click.
 * Tests pick list entries and put them in the work slot, then read labels and tip boxes. They feed
 * server events and replies by typed command and check the request lines the clicks print,
 * including the gold re-check at confirm time and the VIP price and rate changes.
 */
using Xunit;

/// <summary>The workshop's enhance, identify and wash tabs, on the items the login gave the hero.</summary>
public class WorkshopTests : SceneTest
{
    /// <summary>
    /// Prefix of every widget path under the workshop's UI root.
    /// </summary>
    const string Root = "Workshop/RootUI/";

    /// <summary>
    /// The frame lets the freshly shown workshop fill its lists before a test reads them.
    /// </summary>
    public WorkshopTests() { Run("send Workshop SetShow true", "frames 1"); }

    static InvGameItem WornHelm { get { return Hero.MyHero.myRoleData.Equipments[2]; } }

    [Fact]
    public void OpensOnTheEnhanceTabSwitchesTabsAndFollowsTheMoney()
    {
        Assert.Contains("lbl_Coins \"5000\"", Run("show " + Root + "lbl_Coins"));
        Assert.Contains("Enhance_panel", Run("show Workshop"));
        // Diamonds are set directly, and the label updates only after the money cheat triggers a
        // redraw, together with coins at 5100.
        Hero.MyHero.VipGold = 30;
        Assert.Contains("lbl_Diamond \"30\"", Run("click DebugMenu/SHOWMETHEMONEY", "show Workshop"));
        Assert.Contains("lbl_Coins \"5100\"", Run("show Workshop"));
        string shown = Run("send Workshop SetStatus Identify", "show Workshop");
        Assert.Contains("Identify_panel", shown);
        Assert.DoesNotContain("Enhance_panel", shown);
        Assert.DoesNotContain("RootUI", Run("send Workshop SetShow false", "show Workshop"));
    }

    [Fact]
    public void EnhanceShowsTheGainPriceAndMaterialsThenSendsTheForgeWithTheChosenStone()
    {
        string shown = Run("show " + Root + "ItemList_enhance");
        Assert.Contains("icon sprite=sword_01", shown);
        Assert.Contains("label \"E\"", shown);
        // The first enhance entry is the Iron Sword. It shows a gain from 120 to 126, a price of
        // 3150 and no Blessing Dust out of 2 needed.
        shown = Run("click " + Root + "ItemList_enhance/m_template(Clone)", "click " + Root + "Btn_AddToHole_enhance", "show " + Root + "Enhance_panel");
        Assert.Contains("Atk_Def \"[fff000]Attack: 120 --> 126[-]\"", shown);
        Assert.Contains("lbl_price \"[00ff00]3150[-]\"", shown);
        Assert.Contains("\"Blessing Dust\n[ff0000]0/2\"", shown);
        Assert.Contains("Not enough materials", shown);

        // After the two event 4 messages, the fourth list entry, the worn helm, is put in the slot
        // and the percent tip is opened.
        Run("event 4 1=3001 2=2", "event 4 1=3002 2=4", "click " + Root + "ItemList_enhance/m_template(Clone)[3]", "click " + Root + "Btn_AddToHole_enhance", "click " + Root + "Enhance_panel/addpercent");
        shown = Run("show " + Root + "PercentTip");
        Assert.Contains("lbl_BaseSuccess \"Success 60%\"", shown);
        Assert.Contains("lbl_DownSuccess \"Success 20%\"", shown);
        // Activating the first icon raises the 60% base to a sure success.
        Assert.Contains("lbl_FinalSuccess \"Sure to succeed\"", Run("send " + Root + "PercentTip OnActivateIcon1", "show " + Root + "PercentTip"));
        Assert.Contains("[f000ff]4620 coins[-]?", Run("click " + Root + "Enhance_panel/Btn_Enhance", "show MessageBox"));
        // Op 11 carries the helm's UID; the prompt above asked for 4620 coins.
        Assert.Contains("request 120 reliable {0=11, 1=" + WornHelm.ItemUID + ", 2=440001, 3=0, 4=0}", Run("click MessageBox/m_root/m_btnYes"));
    }

    [Fact]
    public void EnhanceTheHeroCanNoLongerPayShowsTheNotEnoughBoxAndSendsNothing()
    {
        Run("event 4 1=3001 2=2", "event 4 1=3002 2=4", "click " + Root + "ItemList_enhance/m_template(Clone)[3]", "click " + Root + "Btn_AddToHole_enhance", "click " + Root + "Enhance_panel/Btn_Enhance");
        // Gold drops after the prompt opened, so the check on Yes runs again and sends no request.
        Hero.MyHero.Gold = 100;
        string output = Run("click MessageBox/m_root/m_btnYes");
        Assert.DoesNotContain("request 120", output);
        Assert.Contains("\"Not enough gold.\"", Run("show MessageBox"));
    }

    [Fact]
    public void BuyMaterialsAsksThePriceConfirmsAndBuys()
    {
        string output = Run("click " + Root + "ItemList_enhance/m_template(Clone)", "click " + Root + "Btn_AddToHole_enhance", "click " + Root + "Enhance_panel/Btn_BuyMaterial");
        // The missing materials, 2 of item 3002, are first priced with OP_PRICE_INFO. The 500 from
        // reply key 3 goes into the confirmation, and Yes sends OP_BUY_RESULT for the same goods.
        Assert.Contains("request 154 reliable {0=OP_PRICE_INFO, 1={2={2=3002, 3=2}}}", output);
        Assert.Contains("\"Buy the missing materials for 500 coins?\"", Run("reply 154 0=1 1=0 2=0 3=500", "show MessageBox"));
        Assert.Contains("request 154 reliable {0=OP_BUY_RESULT, 1={2={2=3002, 3=2}}}", Run("click MessageBox/m_root/m_btnYes"));
        Assert.Contains("\"Bought.\"", Run("reply 154 0=2 1=0 2=0 3=0", "show MessageBox"));
        // A reply with 2 under key 1 produces the not-enough-diamonds box instead of Bought.
        Assert.Contains("\"Not enough diamonds to buy.\"", Run("click MessageBox/m_root/m_btnYes", "reply 154 0=1 1=2 2=0 3=0", "show MessageBox"));
    }

    [Fact]
    public void IdentifyPricesTheItemWithTheVipDiscountAndUsesTheStoneWhenChosen()
    {
        InvGameItem helm = Hero.MyHero.HeroBackpack.GetItemByIndex(1);
        Run("send Workshop SetStatus Identify", "click " + Root + "ItemList_identify/m_template(Clone)", "click " + Root + "Btn_AddToHole_identify");
        Assert.Contains("Identify_Data \"\"", Run("show " + Root + "Identify_panel"));
        // 8200 coins is more than the hero's 5000, so identifying sends nothing and shows the gold
        // box.
        Assert.Contains("Price \"Cost:8200 coins\"", Run("click " + Root + "Identify_panel/Btn_Identify", "show " + Root + "IdentifyStoneTip"));
        Assert.DoesNotContain("request", Run("click " + Root + "IdentifyStoneTip/identify"));
        Assert.Contains("\"Not enough gold.\"", Run("show MessageBox"));

        Hero.MyHero.VipLevel = 1;
        string shown = Run("click MessageBox/m_root/m_btnYes", "click " + Root + "Identify_panel/Btn_Identify", "show " + Root + "IdentifyStoneTip");
        // At VIP level 1 the price drops by 20%: 8200 × 0.8 = 6560, which the hero can pay.
        Assert.Contains("Price \"Cost:6560 coins\"", shown);
        Assert.Contains("Num \"1/1\"", shown);
        int stone = Hero.MyHero.HeroBackpack.GetItemByIndex(5).ItemUID;
        // Activating the tip selects the stone at backpack index 5, so op 14 sends the helm's UID
        // and that stone's UID.
        Assert.Contains("request 120 reliable {0=14, 1=" + helm.ItemUID + ", 2=" + stone + ", 3=0, 4=0}", Run("send " + Root + "IdentifyStoneTip OnActivate", "click " + Root + "IdentifyStoneTip/identify"));
        Assert.Contains("IdentifyTip", Run("reply 120 0=14", "show " + Root + "IdentifyTip"));
        Assert.Contains("IdentifyStoneTip", Run("click " + Root + "IdentifyTip/again", "show " + Root + "IdentifyStoneTip"));
        Assert.DoesNotContain("IdentifyStoneTip", Run("click " + Root + "IdentifyStoneTip/cancel1", "show Workshop"));
    }

    [Fact]
    public void WashListsEveryItemAndPricesTheSelectedOne()
    {
        string shown = Run("send Workshop SetStatus Wash", "show " + Root + "ItemList_wash");
        Assert.Contains("icon sprite=potion_red", shown);
        // No wash entry prints an empty check sprite.
        Assert.DoesNotContain("UIcheck sprite=\n", shown);
        Assert.Contains("\"[ffffff]Iron Sword\"", Run("click " + Root + "ItemList_wash/m_template(Clone)", "show " + Root + "Wash_panel"));
        // Putting the sword in the slot and washing prices it at 60 diamonds, not coins.
        Assert.Contains("Price \"Cost:60 diamonds\"", Run("click " + Root + "Wash_panel/addtoicon", "click " + Root + "Wash_panel/Btn_Wash", "show " + Root + "WashStoneTip"));
    }

    [Fact]
    public void ItemDetailRedrawsTheSelectedItem()
    {
        Run("click " + Root + "ItemList_enhance/m_template(Clone)[3]");
        // The event for the helm's UID redraws the selected item's detail, so attack now reads
        // 40+6 where the tooltip tests saw 40+4.
        string shown = Run("event 3 1=" + WornHelm.ItemUID + " 2=3 3=1", "show " + Root + "Enhance_panel/Data_Normal");
        Assert.Contains("BaseAttack \"[ffff00]40+[00ff00]6\"", shown);
        shown = Run("click " + Root + "Btn_AddToHole_enhance", "show " + Root + "Enhance_panel/Data_Enhance");
        // Once in the slot, the helm shows a defence gain from 46 to 48 and needs 4 Enhance Stones
        // with 1 held.
        Assert.Contains("Atk_Def \"[00ff00]Defence: 46 --> 48[-]\"", shown);
        Assert.Contains("lbl_icon1 \"Enhance Stone\n[ff0000]1/4\"", shown);
    }

    [Fact]
    public void VipEnhanceRateRaisesTheShownSuccess()
    {
        InvGameItem sword = Hero.MyHero.HeroBackpack.GetItemByIndex(0);
        sword.EnhancedLevel = 2;
        // A sword at enhance level 2 shows 80%, and VIP level 1 adds ten points to make 90%.
        Assert.Equal("Success 80%", EnhanceCalculate.Instance.Calcul_R_Percentage(sword, 0));
        Hero.MyHero.VipLevel = 1;
        Assert.Equal("Success 90%", EnhanceCalculate.Instance.Calcul_R_Percentage(sword, 0));
    }
}
