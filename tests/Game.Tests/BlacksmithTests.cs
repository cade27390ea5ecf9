/*
 * Exercises the blacksmith screen, which the constructor opens to E_BLACKSMITH before every test,
 * on the items the login gave the hero. Each action selects a row in a tab's list, presses that
 * tab's button, reads the MessageBox text and confirms with m_btnYes. The test then checks the
 * outgoing request: 121 for repairs, 122 for the diamond combine, and 120 for the other forge
 * actions, whose key 0 names the action (25 dismantle, 20 combine, 23 quality, 24 level). Bag
 * reads backpack slots, so expected UIDs come from the live items.
 */
using Xunit;

/// <summary>The blacksmith's five tabs, on the items the login gave the hero.</summary>
public class BlacksmithTests : SceneTest
{
    const string Root = "Blacksmith/RootUI/";

    public BlacksmithTests() { Run("status E_BLACKSMITH"); }

    static InvGameItem Bag(int index) { return Hero.MyHero.HeroBackpack.GetItemByIndex(index); }

    [Fact]
    public void TabsListTheirItemsFollowTheMoneyAndRebuildOnABagChange()
    {
        // The fix tab is open by default, and its list shows the helm's icon.
        Assert.Contains("icon sprite=helm_03\n    background\n    label \"E\"", Run("show " + Root + "Fix_panel/ItemList_fix"));
        string shown = Run("click " + Root + "dispart", "show " + Root + "Dispart_panel/ItemList_dispart");
        // Three rows are expected in the dismantle list.
        Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(shown, "m_template").Count);
        Assert.Contains("lbl_Coins \"5100\"", Run("click DebugMenu/SHOWMETHEMONEY", "show " + Root + "lbl_Coins"));
        Run("click " + Root + "combine");
        // Event 4 with these fields changes the bag, and the combine list is expected to rebuild
        // with the label "8".
        Assert.Contains("label \"8\"", Run("event 4 1=5001 2=2", "show " + Root + "Combine_panel/ItemList_combine"));
    }

    [Fact]
    public void RepairOneSendsTheItemAndRepairAllSendsZero()
    {
        // Equipments[2] is the helm that the fix list's first row selects.
        InvGameItem helm = Hero.MyHero.myRoleData.Equipments[2];
        Run("click " + Root + "Fix_panel/ItemList_fix/m_template(Clone)", "click " + Root + "Fix_panel/Btn_Fix_one");
        Assert.Contains("\"Repair [6e1086]Guard Helm for 486 coins?\"", Run("show MessageBox/m_root/m_lblText"));
        // A single repair sends the item's UID under key 1, while repair all below sends 0 in the
        // same key.
        Assert.Contains("request 121 reliable {1=" + helm.ItemUID + "}", Run("click MessageBox/m_root/m_btnYes"));
        Assert.Contains("\"Repair all worn items for 486 coins?\"", Run("click " + Root + "Fix_panel/Btn_Fix_all", "show MessageBox/m_root/m_lblText"));
        Assert.Contains("request 121 reliable {1=0}", Run("click MessageBox/m_root/m_btnYes"));
    }

    [Fact]
    public void VipRepairPowerIsADiscount()
    {
        Hero.MyHero.VipLevel = 1;
        // At VipLevel 1 the helm costs 432, against 486 in the repair dialogs above, which is 54
        // fewer.
        Assert.Equal(432, UIFixCalculate.Instance.GetFixOnePrice(Hero.MyHero.myRoleData.Equipments[2]));
    }

    [Fact]
    public void DismantleSendsTheForgeAndResetsTheTab()
    {
        Run("click " + Root + "dispart", "click " + Root + "Dispart_panel/ItemList_dispart/m_template(Clone)", "click " + Root + "Dispart_panel/Btn_Dispart");
        // Key 1 carries the UID of backpack slot 0, and keys 2 to 4 are zero.
        Assert.Contains("request 120 reliable {0=25, 1=" + Bag(0).ItemUID + ", 2=0, 3=0, 4=0}", Run("click MessageBox/m_root/m_btnYes"));
        // No visible check sprite remains, so the selection was cleared after sending.
        Assert.DoesNotContain("UIcheck sprite=\n", Run("show " + Root + "Dispart_panel"));
    }

    [Fact]
    public void FragmentsCombineForCoinsOrDiamondsAndAFullBagRefuses()
    {
        Run("click " + Root + "combine", "click " + Root + "Combine_panel/ItemList_combine/m_template(Clone)", "click " + Root + "Combine_panel/Btn_Combine");
        Assert.Contains("equipment for\n4000 coins\"", Run("show MessageBox/m_root/m_lblText"));
        // The first combine row is the item in backpack slot 9.
        Assert.Contains("request 120 reliable {0=20, 1=" + Bag(9).ItemUID + ", 2=0, 3=0, 4=0}", Run("click MessageBox/m_root/m_btnYes"));
        Assert.DoesNotContain("itemNum", Run("click " + Root + "combine", "show " + Root + "Combine_panel"));

        // 500 diamonds cover the 200-diamond wing combine.
        Hero.MyHero.VipGold = 500;
        Run("click " + Root + "Combine_panel/ItemList_combine/m_template(Clone)[1]", "click " + Root + "Combine_panel/Btn_Combine");
        Assert.Contains("wing for\n200 diamonds\"", Run("show MessageBox/m_root/m_lblText"));
        // The diamond combine uses request 122, with the number 5002 in key 1 instead of a UID.
        Assert.Contains("request 122 reliable {0=21, 1=5002}", Run("click MessageBox/m_root/m_btnYes"));

        while (Hero.MyHero.HeroBackpack.GridEmptyNum() > 0) Hero.MyHero.PickupDropItem(InvGameItem.createNewItem(1001, 0, false), false);
        // The bag was filled by the loop above, so the same coin combine now shows the full-bag
        // refusal.
        Run("click " + Root + "Combine_panel/ItemList_combine/m_template(Clone)", "click " + Root + "Combine_panel/Btn_Combine");
        Assert.Contains("\"Your bag is full.\"", Run("show MessageBox/m_root/m_lblText"));
    }

    [Fact]
    public void FragmentQualityAndLevelUpsShowThePriceThenSend()
    {
        string shown = Run("click " + Root + "Qupdate", "click " + Root + "Qupdate_panel/ItemList_Qupdate/m_template(Clone)", "show " + Root + "Qupdate_panel");
        // The price and the result name share one Details label.
        Assert.Contains("Details \"400 coins\nResult: Fine Iron Shard\"", shown);
        Assert.Contains("request 120 reliable {0=23, 1=5001, 2=0, 3=0, 4=0}", Run("click " + Root + "Qupdate_panel/Btn_Qupdate", "click MessageBox/m_root/m_btnYes"));
        // Reopening the tab clears the selection, so no details remain.
        Assert.DoesNotContain("Details", Run("click " + Root + "Qupdate", "show " + Root + "Qupdate_panel"));
        Run("click " + Root + "Lupdate", "click " + Root + "Lupdate_panel/ItemList_Lupdate/m_template(Clone)", "click " + Root + "Lupdate_panel/Btn_Lupdate");
        Assert.Contains("level costs\n400 coins\"", Run("show MessageBox/m_root/m_lblText"));
        Assert.Contains("request 120 reliable {0=24, 1=5001, 2=0, 3=0, 4=0}", Run("click MessageBox/m_root/m_btnYes"));
    }
}
