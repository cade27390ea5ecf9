/*
 * Drives the equipment window through the scene's text commands, then checks the returned output
 * together with the hero's backpack and warehouse objects. xUnit builds a new instance for each
 * test, so the constructor puts the menu in the E_GOODSITEM status before every test. Paths are
 * built from the Window, Bag and Store prefixes. A drag moves a bag slot onto a target (DressArea,
 * Sell or Throw), and the asserts look for the request line that the drag produces and the message
 * box text. Clicking the box's yes button sends the request that the box asked about.
 */
using Xunit;

/// <summary>The equipment window's buttons, its dress area and sell and throw slots, and the warehouse.</summary>
public class EquipmentWindowTests : SceneTest
{
    const string Window = "Equipment/m_characterRootUI/m_equipmentUI/";
    /// <summary>
    /// The bag page sits under the window prefix, so Bag + "slot0" names the first backpack cell.
    /// </summary>
    const string Bag = Window + "m_goodsItemPage/";
    const string Store = "GameUIWarehouse/m_root/ItemWarehouse/";

    /// <summary>
    /// Opening the bag page here lets every test start from the same visible window.
    /// </summary>
    public EquipmentWindowTests() { Run("status E_GOODSITEM"); }

    /// <summary>
    /// Reads the live backpack by index, so a slot reads null once its item has left the bag, as
    /// the asserts on slots 0 and 1 check.
    /// </summary>
    static InvGameItem BagItem(int index) { return Hero.MyHero.HeroBackpack.GetItemByIndex(index); }

    [Fact]
    public void ButtonsShowAttributesSortAndClose()
    {
        // The trailing slash is trimmed because "show" takes the window's own path, and its output
        // must now list the attribute page.
        Assert.Contains("m_attributePage", Run("click " + Window + "SHOWATTRIBUTE", "show " + Window.TrimEnd('/')));
        // The two sort buttons send the same request 128 and differ only in key 1: 0 for the
        // backpack and 1 for the warehouse.
        Assert.Contains("request 128 reliable {1=0, 2=0}", Run("click " + Window + "SORTBACKPACK"));
        Assert.Equal("Dragon Blade", BagItem(2).name);
        Assert.Contains("request 128 reliable {1=1, 2=0}", Run("click " + Window + "SORTWAREHOUSE"));
        Assert.Equal("Ruby", Hero.MyHero.mHeroWarehouse.GetItemFromBag(0, 1).name);
        Assert.DoesNotContain("m_equipmentUI", Run("click " + Window + "CLOSE", "show Equipment"));
        // CLOSE has already hidden the window, so the status is set again before DressClose is
        // shown to hide it as well.
        Assert.DoesNotContain("m_equipmentUI", Run("status E_GOODSITEM", "click " + Window + "DressClose", "show Equipment"));
    }

    [Fact]
    public void DroppingOnTheDressAreaWearsEquipmentAndOffersAPotionForUse()
    {
        InvGameItem sword = BagItem(0);
        // The request carries the sword's UID and 2=1. The asserts that follow show the sword
        // moving into Equipments[1] and slot 0 emptying without any server reply.
        Assert.Contains("request 123 reliable {1=" + sword.ItemUID + ", 2=1}", Run("drag " + Bag + "slot0 " + Window + "DressArea"));
        Assert.Same(sword, Hero.MyHero.myRoleData.Equipments[1]);
        Assert.Null(BagItem(0));
        InvGameItem potion = BagItem(2);
        // A potion dropped on the dress area is not worn. It goes through a yes/no box, and only
        // yes sends request 124.
        Assert.Contains("\"Use Health Potion?\"", Run("drag " + Bag + "slot2 " + Window + "DressArea", "show MessageBox/m_root/m_lblText"));
        Assert.Contains("request 124 reliable {1=" + potion.ItemUID + ", 2=1}", Run("click MessageBox/m_root/m_btnYes"));
    }

    [Fact]
    public void SellingPricesOneWithTalentAndVipAsksAStackHowManyAndThrowingAsksNothing()
    {
        // Talent 31 and VIP level 1 are set first because the 45-coin price in the next check
        // depends on the hero having them.
        Hero.MyHero.TalentValue[31] = 10;
        Hero.MyHero.VipLevel = 1;
        InvGameItem helm = BagItem(1);
        Assert.Contains("\"Sell Steel Helm for 45 coins?\"", Run("drag " + Bag + "slot1 " + Window + "Sell", "show MessageBox/m_root/m_lblText"));
        Assert.Contains("request 126 reliable {1=" + helm.ItemUID + ", 2=1}", Run("click MessageBox/m_root/m_btnYes"));
        Assert.Null(BagItem(1));

        InvGameItem shards = BagItem(9);
        // The count input is sent "\b4", and the confirmation then names 4 shards, so the request
        // carries 2=4.
        Run("drag " + Bag + "slot9 " + Window + "Sell", "send MessageBox/m_root/m_input OnInput \\b4", "click MessageBox/m_root/m_btnYes");
        Assert.Contains("\"Sell 4 Iron Shard for 20 coins?\"", Run("show MessageBox/m_root/m_lblText"));
        Assert.Contains("request 126 reliable {1=" + shards.ItemUID + ", 2=4}", Run("click MessageBox/m_root/m_btnYes"));
        // The stack reads 2 right after the request. Event 6 with 2=2 then redraws the slot label
        // as "2".
        Assert.Equal(2, shards.CountOfStack);
        Assert.Contains("label \"2\"", Run("event 6 1=" + shards.ItemUID + " 2=2", "show " + Bag + "slot9"));

        InvGameItem sword = BagItem(0);
        // Throwing sends request 127 straight away, and the empty MessageBox check shows that no
        // confirmation opens.
        string output = Run("drag " + Bag + "slot0 " + Window + "Throw");
        Assert.Contains("request 127 reliable {1=" + sword.ItemUID + ", 2=1}", output);
        Assert.Null(BagItem(0));
        Assert.DoesNotContain("m_root", Run("show MessageBox"));
    }

    [Fact]
    public void WarehouseShowsThePageItsTooltipsAndTheTabsChangeThePage()
    {
        // One frame lets the warehouse page build its cloned cells before they are shown.
        Run("status E_WAREHOUSE", "frames 1");
        Assert.Contains("icon sprite=potion_red\n  background\n  label \"5\"", Run("show " + Store + "template(Clone)"));
        // The title colour [0ac80a] is the green quality string that HelperTests also expects.
        Assert.Contains("BaseTitleName \"[0ac80a]Health Potion\"", Run("send " + Store + "template(Clone) OnTooltip true", "show EquipProperty"));
        // Going to tab1 sets CurIndexOfBagForWarehouse to 1, and its first cell then has an empty
        // count label.
        Run("click GameUIWarehouse/m_root/tab0", "click GameUIWarehouse/m_root/tab1");
        Assert.Equal(1, Hero.MyHero.CurIndexOfBagForWarehouse);
        Assert.Contains("label \"\"", Run("show " + Store + "template(Clone)"));
        // Row 2 of tab0 has no unlock button, so that row is already open.
        Assert.DoesNotContain("m_button", Run("click GameUIWarehouse/m_root/tab0", "show " + Store + "templateLine(Clone)[2]"));
        Assert.Equal(0, Hero.MyHero.CurIndexOfBagForWarehouse);
        // Clicking the tab that is already chosen must leave its checkbox checked rather than
        // toggle it off.
        Run("click GameUIWarehouse/m_root/tab0");
        Assert.True(Scene.Find("GameUIWarehouse/m_root/tab0").GetComponent<UICheckbox>().isChecked);
    }

    [Fact]
    public void NextLockedRowUnlocksForItsPriceWhenTheServerAgrees()
    {
        Run("status E_WAREHOUSE", "frames 1");
        // Row 3 is the first locked row here, so its button offers the unlock.
        string row = Store + "templateLine(Clone)[3]/m_button";
        Assert.Contains("\"Unlock this row for 1000 coins?\"", Run("click " + row, "show MessageBox/m_root/m_lblText"));
        Assert.Contains("request 125 reliable {}", Run("click MessageBox/m_root/m_btnYes"));
        // A reply of 1=0 means success: the warehouse grows to 4 rows and row 3 loses its button.
        Assert.Contains("\"The row is unlocked.\"", Run("reply 125 1=0", "show MessageBox/m_root/m_lblText"));
        Assert.Equal(4, Hero.MyHero.mHeroWarehouse.SizeOfBackpack);
        Assert.DoesNotContain("m_button", Run("show " + Store + "templateLine(Clone)[3]"));
        // Row 4 is now the next locked row, and a reply of 1=1 shows the failure message.
        Run("click MessageBox/m_root/m_btnYes", "click " + Store + "templateLine(Clone)[4]/m_button", "click MessageBox/m_root/m_btnYes");
        Assert.Contains("\"You failed !\"", Run("reply 125 1=1", "show MessageBox/m_root/m_lblText"));
    }
}
