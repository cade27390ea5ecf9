/*
 * Builds an equipment tooltip from an InvGameItem. ShowItemDetails first blanks every label
 * through EmpertyLables, then appends text section by section: base stats, rolled properties,
 * hidden identify properties, inset stones and suit bonuses. Along the way it hands counts or item
 * data to the UIequipSquareGrid, UIEquipPropertySoulGrid and UIInsetStoneGrids children, so their
 * markers match the text lines. GetStarNum turns an identified property value into a star count
 * for the identify section. UIEquipPropertyReturn is a separate click handler that resets two
 * panels on GameUIEquipProperty before calling its showitem with a null item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIEquipProperty : MonoBehaviour
{
    /// <summary>
    /// Scratch holder for the localized template currently being formatted; it is overwritten for
    /// each property and cleared in EmpertyLables, so it carries nothing between calls.
    /// </summary>
    private string strTmp;
    public UILabel BaseTitleName;
    public UILabel BaseEquipType;
    public UILabel BaseAtkType;
    public UILabel BaseAttack;
    public UILabel BaseEquipBound;
    public UILabel BaseRoleType;
    public UILabel BaseLimitLvl;
    public UILabel BaseCurDurability;
    public UILabel BaseBaseDetail;
    public UISprite BaseFireTexture;
    public UISprite EquipIcon;
    public UIWidget IconColor;
    public UILabel ADDPropertyTitle;
    public UILabel ADDDetail;
    public UILabel IdentifyTitle;
    public UILabel IdentifyDetail;
    public UILabel AddStoneTitle;
    public UILabel AddStoneDetail;
    public UILabel SuitPropertyTitle;
    public UILabel SuitDetail;
    public UILabel Description;
    public UILabel price;
    public GameObject Grids;
    /// <summary>
    /// Optional marker grids; a null one is skipped. For AddstoneGrids this also skips the stone
    /// lines, because the stone loop only runs inside its null check.
    /// </summary>
    public GameObject AddGrids;
    public GameObject IdentifyGrids;
    public GameObject AddstoneGrids;
    //begin SoulStar
    public GameObject SoulStarGrids;
    //end SoulStar

    public void ShowItemDetails(InvGameItem item, bool isbaseitem = false)
    {
        // isbaseitem marks preview mode: it skips the gear score and the identify section, and it
        // shows ??? for an attack or defence that has no rolled value. A null item, or one without
        // baseItem, leaves the previous contents untouched, because this return comes before the
        // labels are cleared.
        if (item == null || item.baseItem == null)
        {
            return;
        }

        // Must run before any section is built. The detail labels are filled with +=, so without
        // this step each call would append to the previous item's text.
        EmpertyLables();

        ItemBase baseItem = item.baseItem;
        BaseTitleName.text = item.nameHtml;

        IconColor.color = (item != null) ? item.ItemColor : Color.white;
        IconColor.enabled = true;

        EquipIcon.atlas = baseItem.iconAtlas;
        EquipIcon.spriteName = baseItem.iconName;
        EquipIcon.MakePixelPerfect();

        // The gear score line appears only outside preview mode, and only for equipment other than
        // portrait and family cards.
        if (!isbaseitem)
        {
            if (item.baseItem.type != (int)EItemType.Portrait && item.baseItem.type != (int)EItemType.FCard && item.IsEquip())
            {
                var EquipGS = GameConfig.GetString("TIP_EQUIPSCORE") + "\n[ffff00]" + item.GetEquipGS();
                BaseBaseDetail.text = EquipGS;
            }
            else
            {
                BaseBaseDetail.text = string.Empty;
            }
        }

        // The optional badge sprite is picked from the base item's stats: attack wins over
        // defence, and an item with neither gets the ring sprite. The badge is therefore
        // re-enabled for every item whenever the sprite exists.
        if (BaseFireTexture != null)
        {
            if (item.baseItem.atkValue > 0)
            {
                BaseFireTexture.spriteName = "FireTextrue_atk";
                BaseFireTexture.MakePixelPerfect();
                BaseFireTexture.enabled = true;
            }
            else if (item.baseItem.defValue > 0)
            {
                BaseFireTexture.spriteName = "FireTextrue_defend";
                BaseFireTexture.MakePixelPerfect();
                BaseFireTexture.enabled = true;
            }
            else
            {
                BaseFireTexture.spriteName = "FireTextrue_ring";
                BaseFireTexture.MakePixelPerfect();
                BaseFireTexture.enabled = true;
            }
        }

        // BindFlag 1 always gets the TIP_BONDED text. Any other case leaves the label empty; for
        // example, an unbound item below Excellent shows nothing.
        if (item.BindFlag == 0 && item.ItemQuality >= (int)EItemQuality.Excellent && item.IsEquip())//没有绑定的卓越级以上装备，名字前显示“[绑] ”
            BaseEquipBound.text = GameConfig.GetString("TIP_BOND_LABEL");
        else if (item.BindFlag == 1)
            BaseEquipBound.text = GameConfig.GetString("TIP_BONDED");
        else
            BaseEquipBound.text = string.Empty;

        // The enum name of the item type doubles as the localization key, so each EItemType member
        // used here needs a matching string entry.
        EItemType type = (EItemType)baseItem.type;

        BaseEquipType.text = GameConfig.GetString(type.ToString());

        //装备属性
        if ((int)type > (int)EItemType.WING3)// 常规数据模块
        {
            // Types numbered after WING3 are treated as non-equipment. They get only description
            // and price, and every equipment section in the else branch is skipped.
            if (baseItem != null)
            {
                Description.text = "[e25100]" + baseItem.description + "\n";
                price.text = "[ffdc00]" + item.SellPrice + "\n";
            }
        }
        else
        {
            //职业限制
            if (item.baseItem.limitrole != 15)
            {
                // Reached only when limitrole is not 15. The class name gets the red prefix when
                // the hero fails TestRoleLimit.
                if (Hero.MyHero.TestRoleLimit(item.baseItem.limitrole))
                {
                    BaseRoleType.text = GameConfig.GetString("UI_FRD_CLASS") + ": " + GameConfig.GetRoleClassName(item.baseItem.limitrole);
                }
                else
                {
                    BaseRoleType.text = GameConfig.GetString("UI_FRD_CLASS") + ": " + ItemTipPanel.kRed + GameConfig.GetRoleClassName(item.baseItem.limitrole);
                }
            }

            //攻防数值
            if (item.Atkvalue > 0 || item.DefValue > 0)
            {
                // A rolled value shows as the yellow base number, followed by a green +bonus when
                // GetAtkDefValue_B reports more than zero. Both parts are written only while
                // GameUIEquipment.Instance exists, but BaseAtkType is set either way.
                if (item.Atkvalue > 0)
                {
                    if (GameUIEquipment.Instance != null)
                    {
                        BaseAttack.text = "[ffff00]" + item.Atkvalue.ToString();
                    }

                    if (GameUIEquipment.Instance != null && GameUIEquipment.Instance.GetAtkDefValue_B(item) > 0)
                    {
                        BaseAttack.text += "+[00ff00]" + GameUIEquipment.Instance.GetAtkDefValue_B(item);
                    }
                        
                    BaseAtkType.text = "[ffffff]" + GameConfig.GetString("TIP_ATK_LABEL");
                }

                if (item.DefValue > 0)
                {
                    if (GameUIEquipment.Instance != null)
                    {
                        BaseAttack.text = "[ffff00]" + item.DefValue.ToString();
                    }

                    if (GameUIEquipment.Instance != null && GameUIEquipment.Instance.GetAtkDefValue_B(item) > 0)
                    {
                        BaseAttack.text += "+[00ff00]" + GameUIEquipment.Instance.GetAtkDefValue_B(item);
                    }

                    BaseAtkType.text = "[ffffff]" + GameConfig.GetString("TIP_DEF_LABEL");
                }
            }

                //附魂可见属性
            else if (isbaseitem)//选项界面不显示附魂属性
            {
                // Preview mode with nothing rolled: the value is hidden behind ???, while the type
                // label still names the stat the base item carries.
                if (item.baseItem.atkValue > 0)
                {
                    if (GameUIEquipment.Instance != null)
                    {
                        BaseAttack.text = "[ffff00]???";
                    }
                    BaseAtkType.text = "[ffffff]" + GameConfig.GetString("TIP_ATK_LABEL");
                }
                if (item.baseItem.defValue > 0)
                {
                    if (GameUIEquipment.Instance != null)
                    {
                        BaseAttack.text = "[ffff00]???";
                    }
                    BaseAtkType.text = "[ffffff]" + GameConfig.GetString("TIP_DEF_LABEL");
                }
            }
            else
            {
                BaseAttack.text = string.Empty;
                BaseAtkType.text = string.Empty;
            }

            BaseLimitLvl.text = "[ffffff]" + GameConfig.GetString("TIP_LIMITLEVEL") + "  [ffdc00]" + item.baseItem.limitlevel.ToString();

            if (item.baseItem.type == (int)EItemType.Portrait || item.baseItem.type == (int)EItemType.FCard)//头像卡、家族创建卡没有耐久度
            {
                BaseCurDurability.text = string.Empty;
            }
            else
            {
                BaseCurDurability.text = "[ffffff]" + GameConfig.GetString("TIP_DURABILITY") + "  [ffdc00]" + item.ShowDurability + "/" + item.ShowMaxDurability;
            }

            //附魂属性
            if (AddGrids != null)
            {
                // squareNum counts one marker per property line written below. It is reset first
                // because the value persists on the grid component between calls.
                AddGrids.GetComponent<UIequipSquareGrid>().squareNum = 0;
            }

            // EquipProperty maps an EQUIP_PROPERTY id to its value, and the enum name is the
            // localization key. A value of -1 prints ???, 1 to 9 prints the literal 1, and
            // anything else goes through Hero.WaterRuleShowDigital. Templates without {0} print as
            // they are. For example, a pair of (id, -1) adds one blue ??? line and one grid
            // marker.
            foreach (KeyValuePair<int, int> pair in item.EquipProperty)
            {
                EQUIP_PROPERTY property = (EQUIP_PROPERTY)pair.Key;
                strTmp = GameConfig.GetString(property.ToString());

                if (strTmp.Contains("{0}"))
                {
                    if (pair.Value == -1)
                    {
                        ADDDetail.text += ItemTipPanel.kBlue + string.Format(strTmp, "???") + "\n";
                        if (AddGrids != null)
                        {
                            AddGrids.GetComponent<UIequipSquareGrid>().squareNum += 1;
                        }
                    }
                    else if (pair.Value < 10 && pair.Value > 0)
                    {
                        ADDDetail.text += "     " + ItemTipPanel.kBlue + string.Format(strTmp, "1") + "\n";
                        if (AddGrids != null)
                        {
                            AddGrids.GetComponent<UIequipSquareGrid>().squareNum += 1;
                        }
                    }
                        //begin SoulStar
                    else
                    {
                        //10 star             
                        if (item.SoulData.ContainsKey(pair.Key))
                        {
                            // When SoulData has an entry for this property, that entry, cast to
                            // int, is appended in green after the EQUIP_SOUL label.
                            int n = (int)item.SoulData[pair.Key];
                            ADDDetail.text += "     " + ItemTipPanel.kBlue + string.Format(strTmp, Hero.WaterRuleShowDigital(pair.Value)) + ItemTipPanel.kSoulGreen + " " + GameConfig.GetString("EQUIP_SOUL") + n + "\n";
                        }
                        else
                        {
                            ADDDetail.text += "     " + ItemTipPanel.kBlue + string.Format(strTmp, Hero.WaterRuleShowDigital(pair.Value)) + "\n";
                        }

                        if (AddGrids != null)
                        {
                            AddGrids.GetComponent<UIequipSquareGrid>().squareNum += 1;
                        }
                    }
                        //end SoulStar
                }
                else
                {
                    ADDDetail.text += "     " + ItemTipPanel.kBlue + strTmp + "\n";
                    if (AddGrids != null)
                    {
                        AddGrids.GetComponent<UIequipSquareGrid>().squareNum += 1;
                    }
                }
            }
            // The title appears only when at least one property line was written.
            if (ADDDetail.text != string.Empty)
            {
                ADDPropertyTitle.text = GameConfig.GetString("TIP_ADDPROPERTY");
            }
            

            if (AddGrids != null)
            {
                // Rebuilds the markers from squareNum now that every line has been counted.
                AddGrids.GetComponent<UIequipSquareGrid>().refreshGrid();
            }

            //begin SoulStar
            if (SoulStarGrids != null)
            {
                UIEquipPropertySoulGrid soulgrid = SoulStarGrids.GetComponent<UIEquipPropertySoulGrid>();
                soulgrid.refreshGrid(item);
            }
            //end SoulStar

            //附魂可见属性显示界面不显示鉴定材料附魂
            if (!isbaseitem)
            {
                if (IdentifyGrids != null)
                {
                    // The identify marker count restarts at zero, like the property grid.
                    IdentifyGrids.GetComponent<UIequipSquareGrid>().squareNum = 0;
                }

                // Hidden properties are listed only for items of Excellent quality or better.
                // While IsIdentify is 0, each entry shows as a plain ???, so the line count
                // reveals how many hidden properties exist but not what they are.
                if (item.ItemQuality >= (int)EItemQuality.Excellent && item.HideEquipProperty.Count > 0)
                {
                    foreach (KeyValuePair<int, int> pair in item.HideEquipProperty)
                    {
                        if (item.IsIdentify == 0)
                        {
                            IdentifyDetail.text += ItemTipPanel.kBlue2 + "     ???\n";
                            if (IdentifyGrids != null)
                            {
                                IdentifyGrids.GetComponent<UIequipSquareGrid>().squareNum += 1;
                            }
                        }
                        else
                        {
                            EQUIP_PROPERTY property = (EQUIP_PROPERTY)pair.Key;
                            strTmp = GameConfig.GetString(property.ToString());
                            if (strTmp.Contains("{0}"))
                            {
                                if (pair.Value == -1)
                                {
                                    IdentifyDetail.text += ItemTipPanel.kBlue2 + "     " + string.Format(strTmp, "???") + "\n";
                                    if (IdentifyGrids != null)
                                    {
                                        IdentifyGrids.GetComponent<UIequipSquareGrid>().squareNum += 1;
                                    }
                                }
                                else if (pair.Value < 10 && pair.Value > 0)
                                {
                                    // A value of 1 to 9 prints 1 followed by a fixed 10-star
                                    // suffix.
                                    IdentifyDetail.text += "     " + ItemTipPanel.kBlue2 + string.Format(strTmp, "1") + "  (10" + GameConfig.GetString("LBL_STAR") + ")\n";
                                    if (IdentifyGrids != null)
                                    {
                                        IdentifyGrids.GetComponent<UIequipSquareGrid>().squareNum += 1;
                                    }
                                }
                                    //10 star 附魂属性
                                else
                                {
                                    //begin SoulStar
                                    if (item.identify_star.ContainsKey(pair.Key) && item.identify_star[pair.Key] != 0)
                                    //end SoulStar
                                    {
                                        // The star suffix appears only for a nonzero identify_star
                                        // entry. That entry serves as the row id into
                                        // DropRuleManager.m_EquipProperty, and GetStarNum scales
                                        // the rolled value against that row.
                                        IdentifyDetail.text += ItemTipPanel.kBlue2 + "     " + string.Format(strTmp, Hero.WaterRuleShowDigital(pair.Value)) + "  (" + GetStarNum(item.identify_star[pair.Key], pair.Value, item) + GameConfig.GetString("LBL_STAR") + ")\n";
                                    }
                                    else
                                    {
                                        IdentifyDetail.text += ItemTipPanel.kBlue2 + "     " + string.Format(strTmp, Hero.WaterRuleShowDigital(pair.Value)) + "\n";
                                    }
                                    if (IdentifyGrids != null)
                                    {
                                        IdentifyGrids.GetComponent<UIequipSquareGrid>().squareNum += 1;
                                    }
                                }
                            }
                            else
                            {
                                IdentifyDetail.text += ItemTipPanel.kBlue2 + "     " + strTmp + "\n";
                                if (IdentifyGrids != null)
                                {
                                    IdentifyGrids.GetComponent<UIequipSquareGrid>().squareNum += 1;
                                }
                            }
                        }

                    }
                }
                // The title also appears when only ??? placeholders were written.
                if (IdentifyDetail.text != string.Empty)
                {
                    IdentifyTitle.text = GameConfig.GetString("LBL_IDENTIFYTITLE");
                }

                if (IdentifyGrids != null)
                {
                    IdentifyGrids.GetComponent<UIequipSquareGrid>().refreshGrid();
                }
            }

            //镶嵌
            if (AddstoneGrids != null)
            {
                // The stone grid receives one entry per nonzero hole, keyed by the hole index;
                // item_list is cleared first so stones from the previous item do not linger. Each
                // filled hole also adds two blank lines to AddStoneDetail, so that label grows
                // with the stone count and the title below appears only when at least one hole is
                // filled.
                UIInsetStoneGrids addstonegrids = AddstoneGrids.GetComponent<UIInsetStoneGrids>();
                addstonegrids.squareNum = 0;
                addstonegrids.item_list.Clear();
                for (int i = 0; i < item.m_HoleData.Length; i++)
                {
                    if (item.m_HoleData[i] != 0)
                    {
                        AddStoneDetail.text += "\n\n";

                        ItemBase tmpStone = GameConfig.Instance.ItemDatabase.FindItemByID(item.m_HoleData[i]);

                        // A stone ID the database cannot find still gets a null entry, so the grid
                        // keeps a blank slot for that hole.
                        if (tmpStone == null)
                        {
                            addstonegrids.item_list.Add(i, null);
                        }
                        else
                        {
                            // Wrapping the stone in an InvGameItem gives the grid an ItemColor and
                            // a baseItem icon to read.
                            InvGameItem gem = new InvGameItem(InvGameItem.GetItemUID(), tmpStone);
                            addstonegrids.item_list.Add(i, gem);
                        }
                    }
                }
                addstonegrids.refreshGrid();
            }

            if (AddStoneDetail.text != string.Empty)
            {
                AddStoneTitle.text = GameConfig.GetString("TIP_STONEINSET");
            }

            int nSuitId = SuitManager.GetEquipSuit(item.baseItem.uid);

            if (nSuitId != 0)
            {
                int equipedcount = Hero.MyHero.GetSuitEquipedCount(nSuitId);
                string szstr = string.Empty;
                Dictionary<int, int> att_maplist = null;

                szstr += string.Format(GameConfig.GetString("TIPITEMSUIT"), SuitManager.GetSuitName(nSuitId)) + "\n";

                // Layout of the suit map: keys 2 to 7 hold member item IDs, ended early by a 0.
                // From key 8 on, each group of three holds the property ID, its value and the
                // number of pieces needed. Indexing a missing key throws KeyNotFoundException, so
                // every key read before a terminating 0 must be present.
                att_maplist = SuitManager.m_SuitData[nSuitId];

                //2-7相套合成物品
                for (int i = 2; i <= 7; i++)
                {
                    int itemid = att_maplist[i];
                    if (itemid == 0)
                    {
                        break;
                    }

                    ItemBase tmpitem = GameConfig.Instance.ItemDatabase.FindItemByID(itemid);

                    if (tmpitem != null)
                    {
                        // Members the hero has equipped, matched by type, are listed in green; the
                        // rest are grey.
                        if (Hero.MyHero.HasEquippedByType(itemid))
                        {
                            szstr += "[0ac80a] " + tmpitem.name + "\n";
                        }
                        else
                        {
                            szstr += "[949494] " + tmpitem.name + "\n";
                        }
                    }
                }

                int equipcountmark = 0;

                // Bonus groups start at keys 8, 11, 14 and 17, so at most four are read, and
                // reading stops at the first zero property ID. A group is active once the equipped
                // piece count reaches its requirement.
                for (int i = 8; i < 20; i += 3)
                {
                    if (att_maplist[i] == 0) break;

                    int equipcount = att_maplist[i + 2];
                    bool color = equipedcount >= equipcount ? true : false;

                    // The piece-count heading is printed only when the requirement differs from
                    // the previous group's. Example: with 3 pieces equipped and groups needing 2,
                    // 2 and 4, the tooltip shows one red heading for 2 with two blue lines, then a
                    // grey heading for 4 with one grey line.
                    if (equipcountmark != equipcount)
                    {
                        if (color)
                        {
                            szstr += ItemTipPanel.kRed + string.Format(GameConfig.GetString("TIPITEMSUITCOUNT"), equipcount) + "\n";
                        }
                        else
                        {
                            szstr += "[949494]" + string.Format(GameConfig.GetString("TIPITEMSUITCOUNT"), equipcount) + "\n";
                        }
                    }

                    equipcountmark = equipcount;

                    EQUIP_PROPERTY property = (EQUIP_PROPERTY)att_maplist[i];
                    strTmp = GameConfig.GetString(property.ToString());
                    strTmp = string.Format(strTmp, Hero.WaterRuleShowDigital(att_maplist[i + 1]));

                    if (color)
                    {
                        szstr += ItemTipPanel.kBlue + "     " + strTmp + "\n";
                    }
                    else
                    {
                        szstr += "[949494] " + strTmp + "\n";
                    }

                }

                if (SuitDetail != null)
                {
                    SuitDetail.text = szstr;
                }
            }
        }

        if (baseItem != null)
        {
            Description.text = "[e25100]" + baseItem.description + "\n";
            price.text = "[ffdc00]" + item.SellPrice + "\n";
        }

        // With all label texts final, DisableTween receives the item and the UITable is told to
        // reposition, so the sections are laid out again around their new heights.
        Grids.GetComponent<UIDetailDisableTween>().DisableTween(item);
        Grids.GetComponent<UITable>().repositionNow = true;
    }

    /// <summary>
    /// Blanks every text label, hides the colour frame and the optional fire badge, and clears
    /// strTmp. The marker grids, the soul star row and the icon sprite are not touched here.
    /// </summary>
    void EmpertyLables()
    {
        IconColor.enabled = false;
        strTmp = string.Empty;
        BaseTitleName.text = string.Empty;
        BaseEquipType.text = string.Empty;
        BaseAtkType.text = string.Empty;
        BaseAttack.text = string.Empty;
        BaseEquipBound.text = string.Empty;
        BaseRoleType.text = string.Empty;
        BaseLimitLvl.text = string.Empty;
        BaseCurDurability.text = string.Empty;
        BaseBaseDetail.text = string.Empty;
        if (BaseFireTexture != null)
        {
            BaseFireTexture.enabled = false;
        }
        ADDPropertyTitle.text = string.Empty;
        ADDDetail.text = string.Empty;
        IdentifyTitle.text = string.Empty;
        IdentifyDetail.text = string.Empty;
        AddStoneTitle.text = string.Empty;
        AddStoneDetail.text = string.Empty;
        SuitPropertyTitle.text = string.Empty;
        SuitDetail.text = string.Empty;
        Description.text = string.Empty;
        price.text = string.Empty;
    }

    /// <summary>
    /// Converts a rolled value into stars using row id of DropRuleManager.m_EquipProperty. Column 2
    /// is the divisor, and a 1 in column 3 also divides by the item's ItemInternalLevel. A result
    /// of 0 or less gives EStarValue.MinValue, 10 or more gives MaxValue, and an unknown id gives
    /// MinValue. Example: value 45 with divisor 30 gives 450 / 30 = 15, which is clamped to
    /// MaxValue; with column 3 at 1 and internal level 3, it gives 15 / 3 = 5 stars.
    /// </summary>
    int GetStarNum(int id, int CurNum, InvGameItem item)
    {
        if (!DropRuleManager.m_EquipProperty.ContainsKey(id))
        {
            return (int)EStarValue.MinValue;
        }
        int retmp = (int)EStarValue.MinValue;
        foreach (int tmp in DropRuleManager.m_EquipProperty.Keys)
        {
            if (tmp == id)
            {
                if (DropRuleManager.m_EquipProperty[tmp][3] == 1)
                {
                    // Integer division truncates before clamping. A zero column 2 or a zero
                    // ItemInternalLevel throws DivideByZeroException.
                    retmp = CurNum * 10 / DropRuleManager.m_EquipProperty[tmp][2] / item.ItemInternalLevel;
                    if (retmp <= 0)
                    {
                        return (int)EStarValue.MinValue;
                    }
                    else if (retmp >= 10)
                    {
                        return (int)EStarValue.MaxValue;
                    }
                    else
                    {
                        return retmp;
                    }
                }
                else
                {
                    retmp = CurNum * 10 / DropRuleManager.m_EquipProperty[tmp][2];
                    if (retmp <= 0)
                    {
                        return (int)EStarValue.MinValue;
                    }
                    else if (retmp >= 10)
                    {
                        return (int)EStarValue.MaxValue;
                    }
                    else
                    {
                        return retmp;
                    }
                }
            }
            else
            {
                continue;
            }
        }

        return (int)EStarValue.MinValue;
    }
}

/// <summary>
/// Click handler that puts GameUIEquipProperty's two panels on one shared clip range and position,
/// then calls showitem with a null item and E_NONE.
/// </summary>
public class UIEquipPropertyReturn : MonoBehaviour
{
    void OnClick()
    {
        GameUIEquipProperty me = GameUIEquipProperty.Instance;

        // clipRange is a Vector4 value, so the copy is edited and assigned back. panel2 then
        // receives panel1's whole clip, not its own clip with y changed.
        var clip = me.panel1.GetComponent<UIPanel>().clipRange;
        clip.y = -300;
        me.panel1.GetComponent<UIPanel>().clipRange = clip;
        me.panel1.transform.localPosition = new Vector3(-173.0f, 290, 0.0f);

        me.panel2.GetComponent<UIPanel>().clipRange = clip;
        me.panel2.transform.localPosition = new Vector3(-173.0f, 290, 0.0f);

        me.showitem(null, true, false, GameUIEquipProperty.E_WHERE.E_NONE);
    }
}
