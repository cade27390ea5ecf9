/*
 * Checks the text the item detail popup builds for items the hero got at login: titles, values,
 * identified rows, stars, gems and suits. Show fills the popup through the singleton, runs one
 * frame so the widgets update, then returns panel1's dump. Count matches its text literally, so
 * brackets and star signs in a part need no escaping.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The item detail popup, filled with the items the login gave the hero.</summary>
public class TooltipTests : SceneTest
{
    /// <summary>
    /// Index 2 of the worn equipment holds the Guard Helm that these tests dump.
    /// </summary>
    static InvGameItem WornHelm { get { return Hero.MyHero.myRoleData.Equipments[2]; } }

    static string Show(InvGameItem item, bool isbaseitem = false)
    {
        GameUIEquipProperty.Instance.showitem(item, true, isbaseitem);
        // The frame runs before the dump so that the printed panel reflects the item just shown.
        return Program.Run("frames 1") + Program.Run("show EquipProperty/m_root/panel1");
    }

    static int Count(string text, string part) { return Regex.Matches(text, Regex.Escape(part)).Count; }

    [Fact]
    public void WornItemShowsItsBonusPropertiesIdentifiedStarsGemsSoulAndSuit()
    {
        string shown = Show(WornHelm);
        Assert.Contains("BaseTitleName \"[6e1086]Guard Helm\"", shown);
        Assert.Contains("BaseAttack \"[ffff00]40+[00ff00]4\"", shown);
        Assert.Contains("BaseCurDurability \"[ffffff]Durability  [ffdc00]60/80\"", shown);
        // Unidentified hidden properties print as ???% in the bonus list, even though the identify
        // row shows the real value of 4%.
        Assert.Contains("HP +15[00ff00] Soul +2\n[00b4ff]Critical +???%\n", shown);
        Assert.Contains("IdentifyDetail \"[78c8ff]     Critical +4%  (9★)", shown);
        Assert.Contains("lbl_stoneEffect \"Attack +30\"", shown);
        Assert.Contains("lbl_stoneEffect \"\" hidden", shown);
        // On this helm three stars print as success and one as failed.
        Assert.Equal(3, Count(shown, "sprite=Star_success"));
        Assert.Equal(1, Count(shown, "sprite=Star_loser"));
        Assert.Contains("[949494] Iron Sword\n[0ac80a] Guard Helm\n[ff0000]1 pieces:", shown);
    }

    [Fact]
    public void BagItemDropsTheLastItemsRowsAndBaseItemHidesItsValues()
    {
        Show(WornHelm);
        // Showing the helm first checks that a plain bag item clears the previous item's bonus
        // rows and suit squares rather than keeping them.
        string shown = Show(Hero.MyHero.HeroBackpack.GetItemByIndex(0));
        Assert.Contains("BaseTitleName \"[ffffff]Iron Sword\"", shown);
        Assert.Contains("BaseAttack \"[ffff00]120\"", shown);
        Assert.Contains("ADDDetail \"\"", shown);
        Assert.DoesNotContain("square", shown);
        Assert.Equal(10, Count(shown, "sprite=Star_empty"));

        // The true flag marks a base item, so its values print as ??? and its detail text stays
        // empty.
        shown = Show(new InvGameItem(InvGameItem.GetItemUID(), GameConfig.Instance.ItemDatabase.FindItemByID(1002)), true);
        Assert.Contains("BaseAttack \"[ffff00]???\"", shown);
        Assert.Contains("BaseBaseDetail \"\"", shown);

        // Passing null leaves the panel exactly as it was drawn before.
        GameUIEquipProperty.Instance.panel1.GetComponent<UIEquipProperty>().ShowItemDetails(null);
        Assert.Equal(shown, Program.Run("frames 1") + Program.Run("show EquipProperty/m_root/panel1"));
    }

    [Fact]
    public void StarsDivideByTheItemLevelWhenTheRuleSaysAndStayWithinOneToTen()
    {
        InvGameItem helm = WornHelm;
        // Each shown value is a tenth of the stored one: 120 becomes 12, 5000 becomes 500 and 30
        // becomes 3. The stored stars 2, 1 and 9 print as 5, 10 and 1, which stays within 1 to 10.
        helm.HideEquipProperty[(int)EQUIP_PROPERTY.EP_HP] = 120;
        helm.identify_star[(int)EQUIP_PROPERTY.EP_HP] = 2;
        helm.HideEquipProperty[(int)EQUIP_PROPERTY.EP_ATK] = 5000;
        helm.identify_star[(int)EQUIP_PROPERTY.EP_ATK] = 1;
        helm.HideEquipProperty[(int)EQUIP_PROPERTY.EP_DEF] = 30;
        helm.identify_star[(int)EQUIP_PROPERTY.EP_DEF] = 9;
        string shown = Show(helm);
        Assert.Contains("HP +12  (5★)", shown);
        Assert.Contains("Attack +500  (10★)", shown);
        Assert.Contains("Defence +3  (1★)", shown);

        helm.IsIdentify = 0;
        // Once the helm is not identified, each of the four identify rows prints ??? instead of a
        // value.
        Assert.Equal(4, Count(Show(helm), "[78c8ff]     ???"));
    }

    [Fact]
    public void ClassTheHeroIsNotShowsInRed()
    {
        Hero.MyHero.myRoleData.RoleType = (int)common.ClientInfo.MAGE;
        // The sword is a Warrior item and the hero is now a Mage, so the class name prints in red.
        Assert.Contains("BaseRoleType \"Class: [ff0000]Warrior\"", Show(Hero.MyHero.HeroBackpack.GetItemByIndex(0)));
    }

    [Fact]
    public void ReturnPutsBothPanelsBackAndHidesThePopup()
    {
        Show(WornHelm);
        GameUIEquipProperty popup = GameUIEquipProperty.Instance;
        // panel2 is pushed out of place first so that the assertions show Return resets it to y
        // 290 with a clip range y of -300.
        popup.panel2.transform.localPosition = new UnityEngine.Vector3(0f, 900f, 0f);
        Program.Run("click EquipProperty/m_root/Return");
        Assert.False(popup.m_root.activeSelf);
        Assert.Equal(-300f, popup.panel2.GetComponent<UIPanel>().clipRange.y);
        Assert.Equal(290f, popup.panel2.transform.localPosition.y);
    }
}
