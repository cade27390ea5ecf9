// The start: builds what the game's scene would hold, one root per screen, and stands in for the
// login reply. Every unset public field of a GameObject or component type gets a child object
// named after the field, carrying that component and filled the same way; a field named like
// "m_root" or "UIRoot" holds the objects of the other fields, as the screens' prefabs do. A short
// table names what a field's object carries beyond its type, and which fields hold a prefab.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using common;

/// <summary>
/// Every object is made from types by reflection. Load calls Root and Child, each new component is
/// passed to Fill, and Fill calls Make for each of its fields, which calls Child and Fill again, so
/// a root's whole tree is built depth first before Root returns. The static tables are looked up by
/// the keys that Key builds.
/// </summary>
public static class Scene
{
    /// <summary>Fields of NGUI types that their prefabs fill, and nothing else of theirs.</summary>
    static readonly string[] StubFields = { "UIInput.label" };

    /// <summary>What a field's object carries beyond its type, as the prefabs hold it.</summary>
    static readonly Dictionary<string, Type[]> Carry = new Dictionary<string, Type[]>
    {
        { "GameUIEquipProperty.panel1", new[] { typeof(UIPanel), typeof(UIEquipProperty) } },
        { "GameUIEquipProperty.panel2", new[] { typeof(UIPanel), typeof(UIEquipProperty) } },
        { "UIEquipProperty.Grids", new[] { typeof(UITable), typeof(UIDetailDisableTween) } },
        { "UIEquipProperty.AddGrids", new[] { typeof(UIGrid), typeof(UIequipSquareGrid) } },
        { "UIEquipProperty.IdentifyGrids", new[] { typeof(UIGrid), typeof(UIequipSquareGrid) } },
        { "UIEquipProperty.AddstoneGrids", new[] { typeof(UIGrid), typeof(UIInsetStoneGrids) } },
        { "UIEquipProperty.SoulStarGrids", new[] { typeof(UIGrid), typeof(UIEquipPropertySoulGrid) } },
        { "UIequipSquareGrid.square", new[] { typeof(UISprite) } },
        { "UIEquipPropertySoulGrid.m_SoulStar", new[] { typeof(UISprite) } },
        { "UIInsetStoneGrids.template", new[] { typeof(UIEquipPropertyAddStone) } },
        { "UIEnhancePanel.Enhance_panel", new[] { typeof(P0_Enhance), typeof(UIEnhanceLeftShowPanel) } },
        { "UIEnhancePanel.Identify_panel", new[] { typeof(P1_Identify), typeof(IdentifyLeftShowPanel) } },
        { "UIEnhancePanel.Wash_panel", new[] { typeof(P2_Wash), typeof(WashLeftShowPanel) } },
        { "UIEnhancePanel.IdentifyStoneTip", new[] { typeof(IdentifyStoneTip) } },
        { "UIEnhancePanel.IdentifyTip", new[] { typeof(IdentifyTip) } },
        { "UIEnhancePanel.WashStoneTip", new[] { typeof(WashStoneTip) } },
        { "UIEnhancePanel.WashTip", new[] { typeof(WashTip) } },
        { "UIEnhancePanel.PercentTip", new[] { typeof(StonePercentTip_Detail) } },
        { "UIEnhancePanel.ItemList_enhance", new[] { typeof(UITable), typeof(UIEnhanceGrid) } },
        { "UIEnhancePanel.ItemList_identify", new[] { typeof(UITable), typeof(UIIdentifyGrid) } },
        { "UIEnhancePanel.ItemList_wash", new[] { typeof(UITable), typeof(UIWashGrid) } },
        { "UIEnhancePanel.panel_1", new[] { typeof(UIPanel) } },
        { "UIEnhancePanel.panel_2", new[] { typeof(UIPanel) } },
        { "UIEnhancePanel.Btn_AddToHole_enhance", new[] { typeof(Btn_EnhanceTip) } },
        { "UIEnhancePanel.Btn_AddToHole_identify", new[] { typeof(Btn_EnhanceTip) } },
        { "P0_Enhance.Btn_Enhance", new[] { typeof(Btn_EnhanceTip) } },
        { "P0_Enhance.Btn_BuyMaterial", new[] { typeof(Btn_EnhanceTip) } },
        { "P1_Identify.Btn_Identify", new[] { typeof(Btn_EnhanceTip) } },
        { "P2_Wash.Btn_Wash", new[] { typeof(Btn_EnhanceTip) } },
        { "UIEnhanceLeftShowPanel.Data_NorDetail", new[] { typeof(UIEquipProperty) } },
        { "UIEnhanceLeftShowPanel.Data_EnhDetail", new[] { typeof(Data_Enhance_Detail) } },
        { "UIEnhanceLeftShowPanel.Grids", new[] { typeof(UITable), typeof(UIDetailDisableTween) } },
        { "IdentifyLeftShowPanel.AllData", new[] { typeof(UIEquipProperty) } },
        { "IdentifyLeftShowPanel.Grids", new[] { typeof(UITable), typeof(UIDetailDisableTween) } },
        { "WashLeftShowPanel.AllData", new[] { typeof(UIEquipProperty) } },
        { "WashLeftShowPanel.Grids", new[] { typeof(UITable), typeof(UIDetailDisableTween) } },
        { "UIEnhanceGrid.m_template", new[] { typeof(UIEnhanceSlot) } },
        { "UIIdentifyGrid.m_template", new[] { typeof(UIEnhanceSlot) } },
        { "UIWashGrid.m_template", new[] { typeof(UIEnhanceSlot) } },
        { "UIInsetStonePanel.Panel_1", new[] { typeof(UIPanel) } },
        { "UIInsetStonePanel.Panel_2", new[] { typeof(UIPanel) } },
        { "UIInsetStonePanel.Panel_3", new[] { typeof(UIPanel) } },
        { "UIInsetStonePanel.Panel_4", new[] { typeof(UIPanel) } },
        { "UIInsetStonePanel.Panel_5", new[] { typeof(UIPanel) } },
        { "UIInsetStonePanel.m_InsetStoneGrid", new[] { typeof(UITable) } },
        { "UIInsetStonePanel.m_HitHoleGrid", new[] { typeof(UITable) } },
        { "UIInsetStonePanel.m_StoneCombineGrid", new[] { typeof(UITable) } },
        { "UIInsetStonePanel.m_StonePickupGrid", new[] { typeof(UITable) } },
        { "UIInsetStonePanel.m_DiamondUpgradeGrid", new[] { typeof(UITable) } },
        { "UIInsetStonePanel.Btn_InsetStone", new[] { typeof(Btn_InsetStoneTip) } },
        { "UIInsetStonePanel.Btn_Hithole", new[] { typeof(Btn_InsetStoneTip) } },
        { "UIInsetStonePanel.Btn_stonePickup", new[] { typeof(Btn_InsetStoneTip) } },
        { "UIInsetStonePanel.HitHoleTip", new[] { typeof(HitHoleTipShow) } },
        { "UIInsetStonePanel.PickupTip", new[] { typeof(PickUpTipControl) } },
        { "UIInsetStoneTabLeftShow`1.Data_NorDetail", new[] { typeof(UIEquipProperty) } },
        { "UIDiamondUpgradeLeftShowPanel.Data_NorDetail", new[] { typeof(UIEquipProperty) } },
        { "InsetStoneGrid.m_template", new[] { typeof(InsetStoneSlot) } },
        { "HitHoleGrid.m_template", new[] { typeof(InsetStoneSlot) } },
        { "InsetStoneListGrid.m_template", new[] { typeof(InsetStoneSlot) } },
        { "DiamondUpgradeGrid.m_template", new[] { typeof(InsetStoneSlot) } },
        { "UIBombSoulPanel.m_KiteSkillPanel", new[] { typeof(KiteSysControl), typeof(KiteSkillUpgradeSys) } },
        { "UIBombSoulPanel.m_RoleSkillPanel", new[] { typeof(GameUISoulSkill) } },
        { "UIBombSoulPanel.m_BombSoulPanel", new[] { typeof(GameUIBaohunSkill) } },
        { "UIBombSoulPanel.m_InjectSoulPanel", new[] { typeof(InjectSoulPanel) } },
        { "UIBombSoulPanel.m_EnchantingPanel", new[] { typeof(UIBombSoul_Enchanting) } },
        { "UIBombSoulPanel.m_UpgradePanel", new[] { typeof(UIBombSoul_Upgrade) } },
        { "UIBombSoul_Enchanting.m_EquipGrids", new[] { typeof(UITable) } },
        { "UIBombSoul_Upgrade.m_EquipGrids", new[] { typeof(UITable) } },
        { "KiteskillGrid_list.m_template", new[] { typeof(KiteSkillupgradeSlot) } },
        { "Enchanting_equipGrids.m_template", new[] { typeof(EnchantingItemSlot) } },
        { "Upgrade_equipGrids.m_template", new[] { typeof(UpgradeItemSlot) } },
        { "RadarMap.m_BigMap", new[] { typeof(Camera) } },
        { "UIFixPanel.Fix_panel", new[] { typeof(UIFixLeftShowPanel) } },
        { "UIFixPanel.Dispart_panel", new[] { typeof(UIDispartShowPanel) } },
        { "UIFixPanel.Combine_panel", new[] { typeof(UICombineShowPanel) } },
        { "UIFixPanel.Qupdate_panel", new[] { typeof(UIQupdateShowPanel) } },
        { "UIFixPanel.Lupdate_panel", new[] { typeof(UILupdateShowPanel) } },
        { "UIFixPanel.ItemList_fix", new[] { typeof(UITable), typeof(UIFixGrid) } },
        { "UIFixPanel.ItemList_dispart", new[] { typeof(UITable), typeof(UIDispartGrid) } },
        { "UIFixPanel.ItemList_combine", new[] { typeof(UITable), typeof(UICombineGrid) } },
        { "UIFixPanel.ItemList_Qupdate", new[] { typeof(UITable), typeof(UIQupdateGrid) } },
        { "UIFixPanel.ItemList_Lupdate", new[] { typeof(UITable), typeof(UILupdateGrid) } },
        { "UIFixPanel.Btn_Fix_one", new[] { typeof(Btn_FixTip) } },
        { "UIFixPanel.Btn_Fix_all", new[] { typeof(Btn_FixTip) } },
        { "UIFixPanel.Btn_Dispart", new[] { typeof(Btn_FixTip) } },
        { "UIFixPanel.Btn_Combine", new[] { typeof(Btn_FixTip) } },
        { "UIFixPanel.Btn_Qupdate", new[] { typeof(Btn_FixTip) } },
        { "UIFixPanel.Btn_Lupdate", new[] { typeof(Btn_FixTip) } },
        { "UIFixLeftShowPanel.Data_NorDetail", new[] { typeof(UIEquipProperty) } },
        { "UIFixLeftShowPanel.Grids", new[] { typeof(UITable), typeof(UIDetailDisableTween) } },
        { "UIDispartShowPanel.Data_NorDetail", new[] { typeof(UIEquipProperty) } },
        { "UIFixGrid.m_template", new[] { typeof(UIFixSlot) } },
        { "UIDispartGrid.m_template", new[] { typeof(UIFixSlot) } },
        { "UICombineGrid.m_template", new[] { typeof(UIFixSlot) } },
        { "UIChipGrid.m_template", new[] { typeof(UIFixSlot) } },
        { "UIItemWarehouse.template", new[] { typeof(UIWarehouseSlot) } },
        { "UIItemWarehouse.templateLine", new[] { typeof(UIWarehouseUnlockSlot) } },
        { "GameUIExchange.m_grid", new[] { typeof(UIGrid) } },
        { "ExchangeGrid.m_template", new[] { typeof(ExchangeItemSlot) } },
        { "UIActivityPanel.FirstConsumption", new[] { typeof(FirstConsumptionBox) } },
        { "EveryDayRewardBox.buttonOK", new[] { typeof(everyDayRewardOnclick) } },
        { "EveryDayRewardBox.buttonCancel", new[] { typeof(everyDayRewardOnclick) } },
        { "EveryDayRewardBox.buttonReturn", new[] { typeof(everyDayRewardOnclick) } },
        { "EveryDayRewardItem.template", new[] { typeof(EveryDayRewardSlot) } },
        { "EveryDayRewardSlot.Button", new[] { typeof(EveryDayRewardButton) } },
        { "DayEventManager.m_grid", new[] { typeof(UIGrid) } },
        { "UIDayEventGrid.m_template", new[] { typeof(UIDayEventSlot) } },
        { "GameUIFriend.m_friendGrid", new[] { typeof(UIGrid) } },
        { "GameUIFriend.m_notifyGrid", new[] { typeof(UIGrid) } },
        { "FriendListGrid.m_template", new[] { typeof(UIFriendItemSlot) } },
        { "FriendNotifyGrid.m_template", new[] { typeof(UIFriendNotifItemSlot) } },
        { "UIMailPanelControl.panel_mailitemshow", new[] { typeof(UIPanel) } },
        { "sendmailleftshowpanel.Data_NorDetail", new[] { typeof(UIEquipProperty) } },
        { "ShowTipsXX.m_TipShowPanel", new[] { typeof(SpringPosition) } },
        { "GameUICharacter.Btn_role1", new[] { typeof(LockerRoomButtonRoleType) } },
    };

    /// <summary>The inspector's values on a field's object, "Component.field value", several split by ';'.</summary>
    static readonly Dictionary<string, string> Values = new Dictionary<string, string>
    {
        { "UIEnhancePanel.Btn_AddToHole_enhance", "Btn_EnhanceTip.BtnType addtoicon" },
        { "UIEnhancePanel.Btn_AddToHole_identify", "Btn_EnhanceTip.BtnType addtoicon" },
        { "P0_Enhance.Btn_BuyMaterial", "Btn_EnhanceTip.BtnType buymaterial" },
        { "P1_Identify.Btn_Identify", "Btn_EnhanceTip.BtnType identify" },
        { "P2_Wash.Btn_Wash", "Btn_EnhanceTip.BtnType wash" },
        { "UIInsetStonePanel.m_StoneCombineGrid", "InsetStoneListGrid.m_nBtnType 3" },
        { "UIInsetStonePanel.m_StonePickupGrid", "InsetStoneListGrid.m_nBtnType 4" },
        { "UIInsetStonePanel.Btn_Hithole", "Btn_InsetStoneTip.BtnType hithole" },
        { "UIInsetStonePanel.Btn_stonePickup", "Btn_InsetStoneTip.BtnType stonepickup" },
        { "GameUISoulSkill.m_learnEffect", "UICamSoulLearn.m_effectInterval 0.1;UICamSoulLearn.m_effectDuration 0.5" },
        { "GameUIBaohunSkill.m_learnEffect", "UICamSoulLearn.m_effectInterval 0.1;UICamSoulLearn.m_effectDuration 0.5" },
        { "UICamSoulLearn.m_initPos", "Transform.localPosition -100,0,0" },
        { "UICamSoulLearn.m_centerPos", "Transform.localPosition 0,80,0" },
        { "UICamSoulLearn.m_endPos", "Transform.localPosition 100,0,0" },
        { "GameUIMapRadar.m_mapRadarTopLeftPos", "Transform.localPosition -300,200,0" },
        { "GameUIMapRadar.m_mapRadarBottomRightPos", "Transform.localPosition 300,-200,0" },
        { "GameUIMiniMap.m_mapRadarTopLeftPos", "Transform.localPosition 380,280,0" },
        { "GameUIMiniMap.m_mapRadarBottomRightPos", "Transform.localPosition 480,180,0" },
        { "UIFixPanel.Btn_Fix_all", "Btn_FixTip.Type fixall" },
        { "UIFixPanel.Btn_Dispart", "Btn_FixTip.Type dispart" },
        { "UIFixPanel.Btn_Combine", "Btn_FixTip.Type combine" },
        { "UIFixPanel.Btn_Qupdate", "Btn_FixTip.Type Qupdate" },
        { "UIFixPanel.Btn_Lupdate", "Btn_FixTip.Type Lupdate" },
        { "GameUIGaQia.big_Icon", "BigIconTemplate.IconNum {0}" },
        { "EveryDayRewardBox.buttonCancel", "everyDayRewardOnclick.type Cancel" },
        { "EveryDayRewardBox.buttonReturn", "everyDayRewardOnclick.type AllClose" },
    };

    /// <summary>
    /// Objects a field's object holds that no field names: each a name, its inspector values, then
    /// its components.
    /// </summary>
    static readonly Dictionary<string, object[][]> Extras = new Dictionary<string, object[][]>
    {
        { "UIEnhancePanel.Enhance_panel", new[] { Extra("addpercent", "Btn_EnhanceTip.BtnType addpercent", typeof(Btn_EnhanceTip)) } },
        { "UIEnhancePanel.Wash_panel", new[] { Extra("addtoicon", "Btn_EnhanceTip.BtnType addtoicon", typeof(Btn_EnhanceTip)) } },
        { "UIEnhancePanel.PercentTip", new[] { Extra("closepercentTip", "Btn_EnhanceTip.BtnType closepercentTip", typeof(Btn_EnhanceTip)) } },
        { "UIEnhancePanel.IdentifyStoneTip", new[] { Extra("identify", "Btn_IdentifyTip.Btn_identifytip identify", typeof(Btn_IdentifyTip)), Extra("cancel1", "Btn_IdentifyTip.Btn_identifytip cancel1", typeof(Btn_IdentifyTip)) } },
        { "UIEnhancePanel.IdentifyTip", new[] { Extra("again", "Btn_IdentifyTip.Btn_identifytip again", typeof(Btn_IdentifyTip)), Extra("cancel2", "Btn_IdentifyTip.Btn_identifytip cancel2", typeof(Btn_IdentifyTip)) } },
        { "UIInsetStonePanel.HitHoleTip", new[] { Extra("HitHoleComfirm", "Btn_InsetStoneFinalTips.Btn_type HitHoleComfirm", typeof(Btn_InsetStoneFinalTips)), Extra("HitHoleCancel", "Btn_InsetStoneFinalTips.Btn_type HitHoleCancel", typeof(Btn_InsetStoneFinalTips)) } },
        { "UIInsetStonePanel.PickupTip", new[] { Extra("PickupComfirm", "Btn_InsetStoneFinalTips.Btn_type PickupComfirm", typeof(Btn_InsetStoneFinalTips)), Extra("PickupCancel", "Btn_InsetStoneFinalTips.Btn_type PickupCancel", typeof(Btn_InsetStoneFinalTips)) } },
        { "UIInsetStonePanel.m_HitHoleLeft", new[] { Extra("addtoicon", "Btn_InsetStoneTip.BtnType addtoicon", typeof(Btn_InsetStoneTip)) } },
        { "UIInsetStonePanel.m_PickUpLeft", new[] { Extra("addtoicon", "Btn_InsetStoneTip.BtnType addtoicon", typeof(Btn_InsetStoneTip)) } },
        { "UIBombSoulPanel.m_KiteSkillPanel", new[] { Extra("KiteSkillGrid", null, typeof(UITable), typeof(KiteskillGrid_list)) } },
        { "GameUISoulSkill.m_root", new[] { Extra("slot0", "SoulSkillSlot.slot 0", typeof(SoulSkillSlot)), Extra("slot1", "SoulSkillSlot.slot 1", typeof(SoulSkillSlot)), Extra("learn", null, typeof(SoulSkillLearnButton)), Extra("SoulImage", "UISoulContainer.mat SoulImage", typeof(UISoulContainer)) } },
        { "GameUIBaohunSkill.m_root", new[] { Extra("learn", "SoulSkillLearnButton.IsBaohunSkill true", typeof(SoulSkillLearnButton)) } },
        { "UIBeAHero.UIRoot", Tabs(typeof(UIBeAHeroBtn), "type", "enhance", "fixpanel", "inset", "Quit") },
        { "UIFixPanel.RootUI", Tabs(typeof(Btn_Fixpanel), "Btn_FixType", "fix", "dispart", "combine", "Qupdate", "Lupdate", "Quit") },
        { "GameUIGaQia.BeginPanel", Tabs(typeof(ButtonGaqia), "Btntype", "chooseCopper", "chooseSilver", "chooseGold", "closeBeginPanel") },
        { "GameUIGaQia.GaqiaPanel", Tabs(typeof(ButtonGaqia), "Btntype", "searchingOne", "searchingTen", "searchingFifty", "closeGaqiaPanel").Concat(new[] { Extra("CenterIcon", null, typeof(CenterIcon)) }).ToArray() },
        { "GameUIGaQia.ResultPanel", Tabs(typeof(ButtonGaqia), "Btntype", "closeResultPanel", "btnPrev", "btnDown") },
        { "GameUIEquipment.m_goodsItemPage", Cells("slot", "slot", 30, typeof(UIBackpackSlot)) },
        { "GameUIEquipment.m_equipmentUI", Tabs(typeof(EquipmentButton), "mType", "SHOWATTRIBUTE", "CLOSE", "SORTBACKPACK", "SORTWAREHOUSE").Concat(new[] { Extra("DressArea", null, typeof(UIDressArea)),
            Extra("DressClose", null, typeof(DressBtnClose)), Extra("Sell", "UIDropItemSlot.bSellItem true", typeof(UIDropItemSlot)), Extra("Throw", null, typeof(UIDropItemSlot)) }).ToArray() },
        { "GameUIWarehouse.m_root", Cells("tab", "nIndex", 2, typeof(UICheckbox), typeof(UIWarehouseTab)).Concat(new[] { Extra("ItemWarehouse", null, typeof(UIItemWarehouse)) }).ToArray() },
        { "GameUIExchange.m_root", Cells("sort", "m_nIndex", 2, typeof(ExchangeSortSlot)).Concat(Tabs(typeof(ExchangeItemButton), "mType", "SHOWDUMMY", "SHOWATTRIBUTES", "BUYITEM", "CLOSEEXCHANGE", "NEXTPAGE", "PREVPAGE")).ToArray() },
        { "UIActivityPanel.m_root", Tabs(typeof(UIActivityButton), "buttonType", "EveryDayReward", "FirstConsumption", "CloseRewardDialog", "OpenRewardDialog",
            "GetReward", "Pay", "Exchage", "ExchagePanelOpen", "WarmPrompt", "CumulativeRecharge", "OfflineBtn", "DayActiveness", "closeDayActiveness",
            "closeRewardDetailPanel", "Actions", "TimingGift", "LotteryScore").Concat(new[] { Extra("GetDayActivenessItem", "UIActivityButton.buttonType GetDayActivenessItem", typeof(GetReward_Button), typeof(UIActivityButton)),
            Extra("EveryDayRewardBox", null, typeof(EveryDayRewardBox)), Extra("EveryDayPanelShopBox", null, typeof(EveryDayPanelShopBox)), Extra("DayEventManager", null, typeof(DayEventManager)),
            Extra("OffLineExp", null, typeof(OffLineExp)) }).ToArray() },
        { "EveryDayRewardBox.EveryDayRewardPanel", new[] { Extra("Cells", null, typeof(EveryDayRewardItem)) } },
        { "EveryDayPanelShopBox.shopPanel", new[] { Extra("buy", null, typeof(EveryDayPanelShopButton)) } },
        { "GameGetRewardPanel.m_rootUI", Tabs(typeof(Btn_GetRewards), "CurStatus", "Quit", "GetReward") },
        { "GameUIHUDChatBox.m_maxRoot", Tabs(typeof(HUDTextButton), "m_type", "SENDTEXT", "CHOOSECHANNEL").Concat(new[] { Extra("ChatUp", null, typeof(Chat_up_scripts)), Extra("Oneself", null, typeof(OneselfButton)) }).ToArray() },
        { "GameUIHUDChatBox.chooseChannel", Tabs(typeof(HUDTextButton), "m_type", "CHANNEL_1", "CHANNEL_2", "CHANNEL_3", "CHANNEL_4", "CHANNEL_5", "CHANNEL_6", "CHANNEL_7") },
        { "UIMailPanelControl.UIRootMailpanel", Cells("mail", "slot", 4, typeof(UIsendmailSlot)).Concat(new[] { Extra("LeftShow", null, typeof(sendmailleftshowpanel)) }).ToArray() },
        { "GameUIDialog.m_root", Cells("line", "nIndex", 3, typeof(UIDialogLine)) },
        { "GameUILevelSelector.m_root", Cells("level", "nIndex", 3, typeof(UILevelItemSlot)) },
        { "GameUIAuction.m_root", new[] { Extra("AuctionSlot", null, typeof(UIAuctionSlot)) } },
        { "GameUICharacter.ob_character", new[] { Extra("role0", null, typeof(LockerRoleDummy)), Extra("role1", null, typeof(LockerRoleDummy)), Extra("role2", null, typeof(LockerRoleDummy)) } },
        { "GameUICharacter.m_createPage", Cells("face", "m_face_num", 3, typeof(chooseFaceBtn)) },
        { "UICamSoulLearn.m_effectListRoot", new[] { Extra("soul0", "UISprite.spriteName soul", typeof(UISprite)), Extra("soul1", "UISprite.spriteName soul", typeof(UISprite)), Extra("soul2", "UISprite.spriteName soul", typeof(UISprite)) } },
    };

    /// <summary>
    /// An entry of Extras holds the child's name, its inspector values for SetAll (or null), and
    /// the component types it gets.
    /// </summary>
    static object[] Extra(string name, string values, params Type[] types) { return new object[] { name, values, types }; }

    /// <summary>Objects named prefix0, prefix1..., whose field of the last component holds their number.</summary>
    static object[][] Cells(string prefix, string field, int count, params Type[] types)
    {
        object[][] cells = new object[count][];
        // Cells("slot", "slot", 3, typeof(UIBackpackSlot)) gives slot0, slot1 and slot2 with
        // UIBackpackSlot.slot set to 0, 1 and 2. Only the last type's field is set; the other
        // types are just added.
        for (int i = 0; i < count; i++) cells[i] = Extra(prefix + i, types[types.Length - 1].Name + "." + field + " " + i, types);
        return cells;
    }

    /// <summary>Buttons of one component, one a value of its type field, each named after its value.</summary>
    static object[][] Tabs(Type type, string field, params string[] values)
    {
        // Tabs(typeof(ButtonGaqia), "Btntype", "chooseCopper") gives one child, chooseCopper,
        // whose ButtonGaqia.Btntype is set to chooseCopper, so each value must be one the field's
        // type can parse.
        return Array.ConvertAll(values, v => Extra(v, type.Name + "." + field + " " + v, type));
    }

    /// <summary>Fields that hold a prefab, which the code copies, rather than an object of the scene.</summary>
    static readonly string[] Prefabs = { "UIequipSquareGrid.square", "UIEquipPropertySoulGrid.m_SoulStar", "UIInsetStoneGrids.template", "UIEnhanceGrid.m_template", "UIIdentifyGrid.m_template", "UIWashGrid.m_template", "InsetStoneGrid.m_template", "HitHoleGrid.m_template", "InsetStoneListGrid.m_template", "DiamondUpgradeGrid.m_template", "KiteskillGrid_list.m_template", "Enchanting_equipGrids.m_template", "Upgrade_equipGrids.m_template", "UIFixGrid.m_template", "UIDispartGrid.m_template", "UICombineGrid.m_template", "UIChipGrid.m_template", "UIItemWarehouse.template", "UIItemWarehouse.templateLine", "ExchangeGrid.m_template", "EveryDayRewardItem.template", "UIDayEventGrid.m_template", "FriendListGrid.m_template", "FriendNotifyGrid.m_template" };

    /// <summary>Fields whose object the prefab holds inside the object of another field of the same component.</summary>
    static readonly Dictionary<string, string> Under = new Dictionary<string, string>
    {
        { "UIEnhanceLeftShowPanel.Data_NorDetail", "Data_Normal" },
        { "UIEnhanceLeftShowPanel.Data_EnhDetail", "Data_Enhance" },
        { "IdentifyLeftShowPanel.AllData", "nomalData" },
        { "WashLeftShowPanel.AllData", "nomalData" },
        { "UIInsetStonePanel.m_InsetStoneGrid", "Panel_1" },
        { "UIInsetStonePanel.m_HitHoleGrid", "Panel_2" },
        { "UIInsetStonePanel.m_StoneCombineGrid", "Panel_3" },
        { "UIInsetStonePanel.m_StonePickupGrid", "Panel_4" },
        { "UIInsetStonePanel.m_DiamondUpgradeGrid", "Panel_5" },
        { "GameUIEquipment.m_equipmentUI", "m_characterRootUI" },
        { "GameUIEquipment.m_attributePage", "m_equipmentUI" },
        { "GameUIHUDChatBox.m_lblChat", "m_maxRoot" },
        { "GameUIHUDChatBox.m_lblChannel", "m_maxRoot" },
        { "GameUIHUDChatBox.m_input", "m_maxRoot" },
        { "GameUIHUDChatBox.chooseChannel", "m_maxRoot" },
        { "UIMailPanelControl.panel_mailitemshow", "UIRootMailpanel" },
        { "UIMailPanelControl.m_sendIcon", "UIRootMailpanel" },
        { "GameUICharacter.Btn_role1", "m_createPage" },
        { "EveryDayRewardBox.buttonOK", "dialog" },
        { "EveryDayRewardBox.buttonCancel", "dialog" },
        { "EveryDayRewardBox.buttonReturn", "dialog" },
        { "EveryDayRewardBox.label", "dialog" },
        { "GameUIEquipment.m_goodsItemPage", "m_equipmentUI" },
        { "UIFixPanel.ItemList_fix", "Fix_panel" },
        { "UIFixPanel.ItemList_dispart", "Dispart_panel" },
        { "UIFixPanel.ItemList_combine", "Combine_panel" },
        { "UIFixPanel.ItemList_Qupdate", "Qupdate_panel" },
        { "UIFixPanel.ItemList_Lupdate", "Lupdate_panel" },
        { "UIFixPanel.Btn_Fix_one", "Fix_panel" },
        { "UIFixPanel.Btn_Fix_all", "Fix_panel" },
        { "UIFixPanel.Btn_Dispart", "Dispart_panel" },
        { "UIFixPanel.Btn_Combine", "Combine_panel" },
        { "UIFixPanel.Btn_Qupdate", "Qupdate_panel" },
        { "UIFixPanel.Btn_Lupdate", "Lupdate_panel" },
        { "UICombineShowPanel.Icon", "leftshowpanel" },
        { "UICombineShowPanel.IconColor", "leftshowpanel" },
        { "UICombineShowPanel.itemName", "leftshowpanel" },
        { "UICombineShowPanel.itemNum", "leftshowpanel" },
        { "UICombineShowPanel.Details", "leftshowpanel" },
        { "UICombineShowPanel.dissatisfy", "leftshowpanel" },
        { "UIChipUpdateShowPanel`1.Icon", "leftshowpanel" },
        { "UIChipUpdateShowPanel`1.itemName", "leftshowpanel" },
        { "UIChipUpdateShowPanel`1.itemNum", "leftshowpanel" },
        { "UIChipUpdateShowPanel`1.Details", "leftshowpanel" },
    };

    /// <summary>The length of an array field, when not 2; "{0}" in an element's values stands for its place from 1.</summary>
    static readonly Dictionary<string, int> Sizes = new Dictionary<string, int>
    {
        { "GameUIGaQia.result_Icons", 5 },
    };

    /// <summary>Fields a prefab leaves empty, since a prefab can't point into the scene.</summary>
    static readonly string[] Unset = { "UIEnhanceSlot.enhance", "UIsendmailSlot.fix", "GameUICharacter.face_check" };

    /// <summary>Fields named like a root that hold only their own objects.</summary>
    static readonly string[] NotRoot = { "UICamSoulLearn.m_effectListRoot" };

    /// <summary>
    /// Root adds to this list in creation order and Load clears it, so after a reload it holds only
    /// the new scene's roots; Program's show walks it when no path is given.
    /// </summary>
    public static List<GameObject> Roots = new List<GameObject>();

    public static void Load()
    {
        // The engine loop, the root list and the hero are reset first, so a second Load starts
        // from the same state as the first, as Program.Start needs.
        EngineLoop.Reset();
        Roots.Clear();
        Hero.MyHero = new Hero();
        // Roots are built in this order, and each root's tree is complete when Root returns, so
        // later steps can read fields that earlier ones filled, such as the lottery's GaqiaPanel
        // below.
        Root("Game", typeof(Game), typeof(MultiplayManager));
        Root("MessageBox", typeof(GameUIMessageBox), typeof(InputState));
        Root("LoginRoot", typeof(GameLoginRoot));
        Root("Talent", typeof(GameUITalent));
        Root("CountDown", typeof(UICountDown));
        Root("LoadingRoot", typeof(UILoadingRoot));
        Root("ButtonGroup", typeof(UIButtonGroup));
        Root("Localization", typeof(LocalizationManager));
        Root("Equipment", typeof(GameUIEquipment));
        Root("Workshop", typeof(UIEnhancePanel), typeof(EnhanceCalculate), typeof(IdentifyCalculate), typeof(WashCalculate));
        Root("Teaching", typeof(UITeachingMain));
        Root("GemScreen", typeof(UIInsetStonePanel), typeof(InsetStoneCalCulate));
        Root("BombSoul", typeof(UIBombSoulPanel));
        Root("UICamera", typeof(Camera), typeof(UICamera));
        // The radar object's root gets a bare child named hero.
        Child(Root("RadarObject", typeof(RadarObject)), "hero");
        Root("RadarMap", typeof(RadarMap));
        Root("MapRadar", typeof(GameUIMapRadar));
        Root("MiniMap", typeof(GameUIMiniMap));
        Root("MainMenu", typeof(GameUIMainMenu));
        Root("BeAHero", typeof(UIBeAHero));
        GameObject shortcuts = Root("Shortcuts");
        // One shortcut child per value of the enum, named after that value, with its type field
        // set once the child exists.
        foreach (UIENHANCEBTNTEST.type type in Enum.GetValues(typeof(UIENHANCEBTNTEST.type)))
            Child(shortcuts, type.ToString(), typeof(UIENHANCEBTNTEST)).GetComponent<UIENHANCEBTNTEST>().mytype = type;
        Root("Blacksmith", typeof(UIFixPanel), typeof(UIFixCalculate));
        GameUIGaQia gaqia = Root("Lottery", typeof(GameUIGaQia)).GetComponent<GameUIGaQia>();
        UILabel[] prices = { gaqia.searchingTen_price, gaqia.searchingFifty_price };
        // Fill gave GameUIGaQia.gaqiabtncolor two objects of its own. These are swapped for
        // components on the searchingTen and searchingFifty buttons that Extras made under
        // GaqiaPanel, each with a box collider and the matching price label moved under the
        // button. Index 0 pairs with Ten and index 1 with Fifty on both sides.
        for (int i = 0; i < 2; i++)
        {
            GameObject draw = gaqia.GaqiaPanel.transform.Find(i == 0 ? "searchingTen" : "searchingFifty").gameObject;
            // DestroyImmediate removes the filled object at once rather than at the end of the
            // frame, so none of it is left for the next step.
            UnityEngine.Object.DestroyImmediate(gaqia.gaqiabtncolor[i].gameObject);
            gaqia.gaqiabtncolor[i] = draw.AddComponent<GaqiaBtnColor>();
            gaqia.gaqiabtncolor[i].box_collider = draw.AddComponent<BoxCollider>();
            gaqia.gaqiabtncolor[i].price = prices[i];
            prices[i].transform.parent = draw.transform;
            // Fill runs after the three assignments, so it makes objects only for the fields still
            // null.
            Fill(gaqia.gaqiabtncolor[i]);
        }
        // Each screen becomes a root named after its class, which is how the steps below and Find
        // reach them, for example GameUIHUDChatBox.
        foreach (Type screen in new[] { typeof(GameUIShop), typeof(GameUISkill), typeof(GameUIPause), typeof(GameUILadder), typeof(GameUIDialog),
            typeof(GameUIFriend), typeof(GameUIAuction), typeof(GameUISettings), typeof(GameUIDailyTask), typeof(GameUILevelSelector), typeof(GameUITaskList),
            typeof(GameUIWarehouse), typeof(UIGuildCopy), typeof(GameUIExchange), typeof(GameUICSP), typeof(GameUITeamSystem), typeof(GameUIPVPMain),
            typeof(GameUIPVPInRoom), typeof(GameUIGetFuli), typeof(GameUISurvival), typeof(GameUISurvivalGetReward), typeof(GameUIMelee), typeof(GameUIRoleSoul),
            typeof(GameUIKite), typeof(GameUIKakao), typeof(GameUIZone), typeof(GameUITaskTrack), typeof(UIVIPPanel), typeof(GameUIAward), typeof(GuildMain),
            typeof(UIRewardBox), typeof(UIActivityPanel), typeof(SettingChat), typeof(UIMailPanelControl), typeof(UIHelpControl), typeof(GameGetRewardPanel),
            typeof(NPCTRACK), typeof(GameUIChooseIcon), typeof(GameUIHUDChatBox), typeof(GameUITeamMembers), typeof(UIFlashFlag) })
            Root(screen.Name, screen);
        // The chat box gets one more HUDTextButton, set through the same inspector path the tables
        // use, with m_type parsed from the enum name SHOWHIDE.
        Set(Child(GameObject.Find("GameUIHUDChatBox"), "SHOWHIDE", typeof(HUDTextButton)), "HUDTextButton.m_type", "SHOWHIDE");
        // Both warehouse tabs that Cells made under m_root get that root as their radio root, so
        // the two checkboxes form one group.
        foreach (string tab in new[] { "tab0", "tab1" }) Find("GameUIWarehouse/m_root/" + tab).GetComponent<UICheckbox>().radioButtonRoot = Find("GameUIWarehouse/m_root").transform;
        Root("ChatSystem", typeof(ChatSystemMain));
        Root("ShowTips", typeof(ShowTipsXX));
        // The queue is reached through a shared instance rather than through the scene, so it is
        // emptied here before its screen is made again.
        FirstBloodQueue.Instance.ClearAll();
        Root("FirstBlood", typeof(UIFirstBlood));
        Root("PushText", typeof(UIPushTextShow));
        Root("TextLog", typeof(GameUITextLog));
        Root("HUD", typeof(GameUIHUD));
        Root("GameEnd", typeof(GameEnd));
        // The hero's object is the root carrying PlayerController, which Program's show prints
        // with its place.
        Hero.MyHero.heroObj = Root("Hero", typeof(PlayerController));
        Root("WayButton", typeof(WayButton));
        GameObject character = Root("Character", typeof(GameUICharacter));
        GameUICharacter select = character.GetComponent<GameUICharacter>();
        // characters takes every child of ob_character in child order, which are the role0 to
        // role2 dummies from Extras.
        foreach (Transform role in select.ob_character.transform) select.characters.Add(role.gameObject);
        // face_check is listed in Unset, so Fill leaves it null. Here it is gathered from the
        // chooseFaceBtn children face0 to face2 that Cells put under m_createPage, one entry per
        // button in child order; children without that component are skipped.
        select.face_check = select.m_createPage.transform.Cast<Transform>().Select(t => t.GetComponent<chooseFaceBtn>()).Where(b => b != null).Select(b => b.face_check).ToArray();
        GameObject slots = Child(character, "Facegrids", typeof(CharacterFacegrids));
        // Three face slots, with faceNum 0, 1 and 2, go under a Facegrids child of the character
        // root.
        for (int i = 0; i < 3; i++) Child(slots, "slot" + i, typeof(temp_face_btn)).GetComponent<temp_face_btn>().faceNum = i;
        // Both poses get the same tree of arm with hand, leg, and spark(Clone). Only Pose is then
        // moved, so PoseCopy keeps every local position at zero, with no rotation and unit scale.
        foreach (string name in new[] { "Pose", "PoseCopy" })
        {
            GameObject pose = Root(name, typeof(RunTimeSaveLoad));
            Transform arm = Child(pose, "arm").transform;
            Child(arm.gameObject, "hand");
            Child(pose, "leg");
            Child(pose, "spark(Clone)");
            if (name != "Pose") continue;
            arm.localPosition = new Vector3(1f, 2f, 0f);
            // The arm turns 90 degrees about z and doubles in scale; the hand's offset is then set
            // locally within that arm.
            arm.localRotation = Quaternion.Euler(0f, 0f, 90f);
            arm.localScale = new Vector3(2f, 2f, 2f);
            arm.Find("hand").localPosition = new Vector3(0f, 1f, 0f);
            pose.transform.Find("leg").localPosition = new Vector3(0f, -1f, 0f);
            pose.transform.Find("spark(Clone)").localPosition = new Vector3(5f, 5f, 5f);
        }
        // Each model part is one quad per material. Rock has two one-material stones 2 units apart
        // on x; House has a two-material walls part and a one-material shed at z 3. Each of the
        // two roots carries CombineChildren.
        Material stone = new Material { name = "stone" }, wall = new Material { name = "wall" }, roof = new Material { name = "roof" };
        GameObject rock = Root("Rock", typeof(CombineChildren));
        Model(rock, "stone0", Vector3.zero, stone);
        Model(rock, "stone1", new Vector3(2f, 0f, 0f), stone);
        GameObject house = Root("House", typeof(CombineChildren));
        Model(house, "walls", Vector3.zero, wall, roof);
        Model(house, "shed", new Vector3(0f, 0f, 3f), wall);
        // m_root of GameUIEquipProperty is filled as a root field, and the Return button is added
        // under it after Fill.
        Child(Root("EquipProperty", typeof(GameUIEquipProperty)).GetComponent<GameUIEquipProperty>().m_root, "Return", typeof(UIEquipPropertyReturn));
        GameObject fonts = Root("Fonts");
        // The two fonts differ only in name and spriteName.
        Child(fonts, "Sys_Font", typeof(UIFont)).GetComponent<UIFont>().spriteName = "sysfont";
        Child(fonts, "Label_Font", typeof(UIFont)).GetComponent<UIFont>().spriteName = "label";
        Root("DownloadCancelButton", typeof(DownloadCancelButton));
        GameObject debugMenu = Root("DebugMenu");
        // One DebugMenu child per E_TYPE value, named after that value.
        foreach (DebugMenuButton.E_TYPE type in Enum.GetValues(typeof(DebugMenuButton.E_TYPE)))
            Child(debugMenu, type.ToString(), typeof(DebugMenuButton)).GetComponent<DebugMenuButton>().mType = type;
        // Login runs last, after every root exists.
        Login();
    }

    /// <summary>What the login reply would give: the server link, the class, a few items (the steel helm
    /// not yet identified), a worn helm and some Gold.</summary>
    static void Login()
    {
        // Connects to the game's own server address over UDP, as a login reply would.
        GameLoginRoot.Instance.EnterGameServer(Game.Instance.GameServerIP, "UDP");
        // The hero's class, map, name, friends, a pending friend request, task states, story
        // progress, level and slot count are set directly on the hero, not through replies.
        Hero.MyHero.myRoleData.RoleType = (int)ClientInfo.WARRIOR;
        Hero.MyHero.SceneMapId = 101;
        Hero.MyHero.HeroName = "Arthur";
        Hero.MyHero.Friends.AddRange(new[] { "Merlin", "Gawain" });
        Hero.MyHero.FriendNotifications.Add("Lancelot asks to be your friend.");
        Hero.MyHero.TaskStates[1] = TASK_STATUS.UNFINISHED;
        Hero.MyHero.TaskStates[2] = TASK_STATUS.UNACCEPTED;
        Hero.MyHero.TaskStates[3] = TASK_STATUS.FINISHED;
        Hero.MyHero.StoryProgress = 2;
        Hero.MyHero.m_CompleteTask.AddRange(new[] { 1, 2 });
        Hero.MyHero.myRoleData.Level = 12;
        Hero.MyHero.MaxCountOfAvailableSlot = 2;
        Hero.MyHero.GuildSkillLevels[12] = 1;
        Hero.MyHero.SearchingTroughCopper = 40;
        Hero.MyHero.SearchingTroughGold = 100;
        AwardData.Instance.m_nCopperCoin = 5;
        AwardData.Instance.m_nSilverCoin = 3;
        AwardData.Instance.m_nGoldCoin = 1;
        // Each item is made from its base id, given the base item's attack and defence, and picked
        // up into the bag.
        foreach (int baseID in new int[] { 1001, 1002, 2001, 3001, 440001, 480001, 1005 })
        {
            InvGameItem item = InvGameItem.createNewItem(baseID, 0, false);
            item.Atkvalue = item.baseItem.atkValue;
            item.DefValue = item.baseItem.defValue;
            Hero.MyHero.PickupDropItem(item, true);
        }
        // GetItemByIndex reads bag slots after the seven pickups above, so these two steps depend
        // on where PickupDropItem placed those items.
        Hero.MyHero.HeroBackpack.GetItemByIndex(1).HideEquipProperty[(int)EQUIP_PROPERTY.EP_DEF] = 50;
        Hero.MyHero.HeroBackpack.GetItemByIndex(6).m_EnchantID = (int)EQUIP_PROPERTY.EP_CRIT;
        // Kite skill 1 is set to level 3 and made the current skill.
        KiteDatas.KiteSkills[1].m_nLevel = 3;
        KiteDatas.m_KiteNowSkill = 1;
        InvGameItem rubies = InvGameItem.createNewItem(4001, 0, false);
        rubies.CountOfStack = 2;
        Hero.MyHero.PickupDropItem(rubies, true);
        Hero.MyHero.PickupDropItem(InvGameItem.createNewItem(4001, 0, true), true);
        // Two chip stacks, 6 of 5001 and 12 of 5002, are each picked up as one item with its count
        // set before pickup.
        foreach (int[] stack in new[] { new[] { 5001, 6 }, new[] { 5002, 12 } })
        {
            InvGameItem chips = InvGameItem.createNewItem(stack[0], 0, false);
            chips.CountOfStack = stack[1];
            Hero.MyHero.PickupDropItem(chips, true);
        }
        // The helm goes straight into the worn slot given by its base item's slot, not through the
        // bag, so Bag prints it after worn:.
        InvGameItem helm = InvGameItem.createNewItem(1003, 2, true);
        helm.DefValue = 40;
        helm.CurDurability = 60;
        helm.EquipProperty[(int)EQUIP_PROPERTY.EP_HP] = 150;
        helm.SoulData[(int)EQUIP_PROPERTY.EP_HP] = 2;
        helm.EquipProperty[(int)EQUIP_PROPERTY.EP_CRIT] = -1;
        helm.IsIdentify = 1;
        helm.HideEquipProperty[(int)EQUIP_PROPERTY.EP_CRIT] = 45;
        helm.identify_star[(int)EQUIP_PROPERTY.EP_CRIT] = 1;
        // Hole 0 holds base id 4001, the same id as the rubies picked up above.
        helm.m_HoleData[0] = 4001;
        helm.m_HoleData[1] = 1;
        helm.m_ESoulTimes = 3;
        helm.m_ESoulFail = 1;
        Hero.MyHero.myRoleData.Equipments[(int)helm.baseItem.slot] = helm;
        // The warehouse gets size 3 and two items: five potions of base id 2001 and one 4001.
        Hero.MyHero.mHeroWarehouse.SizeOfBackpack = 3;
        InvGameItem potions = InvGameItem.createNewItem(2001, 0, false);
        potions.CountOfStack = 5;
        Hero.MyHero.mHeroWarehouse.SetItem(0, 0, potions);
        Hero.MyHero.mHeroWarehouse.SetItem(0, 5, InvGameItem.createNewItem(4001, 0, false));
        // Program.Start attaches its hero handler only after Load returns, so this gold shows in
        // the start's Gold line and not as a printed change.
        Hero.MyHero.AddGold(5000);
        // One login role that matches the hero's class, level and name, with its models taken from
        // the hero's DressingModels.
        RoleLoginDataHandle.Instance.m_roles = new List<RoleLoginData> { new RoleLoginData { RoleType = (int)ClientInfo.WARRIOR, Level = 12, Name = "Arthur", ModelIDs = Hero.MyHero.DressingModels } };
    }

    static GameObject Root(string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        // The object stays inactive while its components are added and filled. In Unity, an
        // inactive object's components get Awake and OnEnable only on activation, so they see
        // their fields already set. Children made by Fill are active themselves but inactive in
        // the hierarchy until the root is activated below, so the whole tree wakes at once.
        go.SetActive(false);
        foreach (Type type in components) Fill(go.AddComponent(type));
        go.SetActive(true);
        // Only objects made here are listed; children made by Child are not.
        Roots.Add(go);
        return go;
    }

    /// <summary>A model of one quad per material, each a submesh of the mesh.</summary>
    static void Model(GameObject parent, string name, Vector3 at, params Material[] materials)
    {
        GameObject go = Child(parent, name, typeof(MeshFilter), typeof(MeshRenderer));
        go.transform.localPosition = at;
        Mesh mesh = new Mesh();
        List<Vector3> points = new List<Vector3>();
        // One submesh per material. For material i, the quad spans y from i to i+1 and uses
        // vertices 4i to 4i+3 as two triangles, so with two materials submesh 1 gets indices 4,5,6
        // and 4,6,7.
        mesh.subMeshCount = materials.Length;
        for (int i = 0; i < materials.Length; i++)
        {
            points.AddRange(new[] { new Vector3(0f, i, 0f), new Vector3(1f, i, 0f), new Vector3(1f, i + 1, 0f), new Vector3(0f, i + 1, 0f) });
            mesh.SetTriangles(new[] { 4 * i, 4 * i + 1, 4 * i + 2, 4 * i, 4 * i + 2, 4 * i + 3 }, i);
        }
        mesh.vertices = points.ToArray();
        // Every normal points along -z.
        mesh.normals = points.Select(p => new Vector3(0f, 0f, -1f)).ToArray();
        mesh.uv = points.Select(p => new Vector2(p.x, p.y - (int)p.y)).ToArray();
        go.GetComponent<MeshFilter>().sharedMesh = mesh;
        // Materials match submeshes by index, so materials[i] draws quad i.
        go.GetComponent<MeshRenderer>().sharedMaterials = materials;
    }

    static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        // Same inactive-then-active order as Root, with the parent set while inactive. On an
        // active parent, the new object wakes when SetActive(true) runs here; under an inactive
        // one, it wakes only when that one is activated.
        go.SetActive(false);
        go.transform.parent = parent.transform;
        foreach (Type type in components) Fill(go.AddComponent(type));
        go.SetActive(true);
        return go;
    }

    static void Fill(Component c)
    {
        List<FieldInfo> fields = new List<FieldInfo>();
        // Only public instance fields are looked at, inherited ones included.
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // A field counts when its declaring class is in the game's assembly, so fields of
            // library base classes are left alone unless StubFields names them, as with
            // UIInput.label.
            bool ours = f.DeclaringType.Assembly == typeof(Game).Assembly || Array.IndexOf(StubFields, f.DeclaringType.Name + "." + f.Name) >= 0;
            // For an array field the element type decides, so GameObject arrays and component
            // arrays qualify too.
            Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            bool unset = Array.IndexOf(Unset, Key(c, f)) >= 0;
            // Only null fields are filled. A field already set by an initializer or by a caller
            // before Fill is kept, and fields listed in Unset stay null for a caller to set.
            if (ours && !unset && f.GetValue(c) == null && (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))) fields.Add(f);
        }
        GameObject parent = c.gameObject;
        // At most one field becomes the root: the first GameObject field whose lower-case name
        // ends in root or whose name starts with Root, such as m_root, m_maxRoot or RootUI.
        // NotRoot excludes m_effectListRoot. Array and component fields never qualify.
        FieldInfo root = fields.Find(f => f.FieldType == typeof(GameObject) && (f.Name.ToLower().EndsWith("root") || f.Name.StartsWith("Root")) && Array.IndexOf(NotRoot, Key(c, f)) < 0);
        if (root != null)
        {
            // The root object is made under the component's own object and then becomes the parent
            // for the other fields' objects, as a prefab's root would hold them.
            parent = (GameObject)Make(parent, root.Name, typeof(GameObject), Key(c, root));
            root.SetValue(c, parent);
            // Removed so the loop below does not make it a second time.
            fields.Remove(root);
        }
        // Fields listed in Under go last, so the field they hang from is already made when it is
        // read; OrderBy keeps the other fields in the order they were found.
        foreach (FieldInfo f in fields.OrderBy(f => Under.ContainsKey(Key(c, f)) ? 1 : 0).ToList())
        {
            string key = Key(c, f);
            string under;
            if (!f.FieldType.IsArray)
            {
                // An Under entry names another field of the same component, read by reflection and
                // cast to GameObject, so it must be a GameObject field; for example,
                // UIInsetStonePanel.m_InsetStoneGrid maps to Panel_1. Without an entry, the parent
                // is the root object, or the component's own object when there is no root.
                GameObject p = Under.TryGetValue(key, out under) ? (GameObject)c.GetType().GetField(under).GetValue(c) : parent;
                f.SetValue(c, Make(p, f.Name, f.FieldType, key));
                continue;
            }
            Type t = f.FieldType.GetElementType();
            int size;
            // Arrays get two elements unless Sizes says otherwise: result_Icons gets 5, named
            // result_Icons0 to result_Icons4. Elements always go under the parent, since Under is
            // not looked up for them, and each one's index is passed on to Make.
            Array items = Array.CreateInstance(t, Sizes.TryGetValue(key, out size) ? size : 2);
            for (int i = 0; i < items.Length; i++) items.SetValue(Make(parent, f.Name + i, t, key, i), i);
            f.SetValue(c, items);
        }
    }

    /// <summary>A field's name in the tables: under its component's class when the tables name it so, else under the class declaring it.</summary>
    static string Key(Component c, FieldInfo f)
    {
        // For example, a field declared in a generic base gets the class name
        // UIInsetStoneTabLeftShow`1, since a generic type's Name carries its arity, while a
        // subclass the tables name itself, such as UIDiamondUpgradeLeftShowPanel.Data_NorDetail,
        // gets its own key.
        string own = c.GetType().Name + "." + f.Name;
        // Only Carry, Values, Extras, Under and Prefabs are checked here; entries in Unset,
        // NotRoot and Sizes match only through whichever key this returns.
        bool named = Carry.ContainsKey(own) || Values.ContainsKey(own) || Extras.ContainsKey(own) || Under.ContainsKey(own) || Array.IndexOf(Prefabs, own) >= 0;
        return named ? own : f.DeclaringType.Name + "." + f.Name;
    }

    static void SetAll(GameObject go, string values)
    {
        // Extras with no values pass null and set nothing.
        if (values == null) return;
        // Entries are split on ';' and each entry on single spaces, with the first word as
        // Component.field and the second as the value, so a value cannot hold a space. The
        // soul-learn entry, with m_effectInterval 0.1 and m_effectDuration 0.5, makes two Set
        // calls.
        foreach (string each in values.Split(';')) Set(go, each.Split(' ')[0], each.Split(' ')[1]);
    }

    /// <summary>The field's object: a child of the parent, or a prefab outside the scene, named after the field.</summary>
    static object Make(GameObject parent, string name, Type type, string key, int index = 0)
    {
        List<Type> types = new List<Type>();
        // GameObject and Transform fields add no component, since every object already has a
        // Transform. Carry adds the rest, so UIEnhancePanel.ItemList_enhance's object also gets
        // UITable and UIEnhanceGrid.
        if (type != typeof(GameObject) && type != typeof(Transform)) types.Add(type);
        Type[] carry;
        if (Carry.TryGetValue(key, out carry)) types.AddRange(carry);
        GameObject go;
        string value;
        object[][] extras;
        // A key not in Prefabs makes a child in the scene, named after the field or, for array
        // elements, after the field name with its index.
        if (Array.IndexOf(Prefabs, key) < 0)
        {
            go = Child(parent, name, types.ToArray());
            // Values are applied after all components are added and filled, and string.Format puts
            // index + 1 into {0}. GameUIGaQia.big_Icon is not an array, so it gets IconNum 1.
            if (Values.TryGetValue(key, out value)) SetAll(go, string.Format(value, index + 1));
            // Each extra becomes a child of this object with its own components and values, made
            // after this object's own values are set.
            if (Extras.TryGetValue(key, out extras))
                foreach (object[] extra in extras) SetAll(Child(go, (string)extra[0], (Type[])extra[2]), (string)extra[1]);
        }
        else
        {
            // A prefab is loaded from Resources by its key, such as UIFixGrid.m_template, and is
            // not placed under the parent, so Find and show never reach it; only its name is
            // changed here.
            go = (GameObject)Resources.Load(key, typeof(GameObject));
            go.name = name;
            // Components are added and filled only when the asset lacks the first type, so an
            // asset that already carries that type is left as it is.
            if (types.Count > 0 && go.GetComponent(types[0]) == null)
                foreach (Type t in types) Fill(go.AddComponent(t));
        }
        // A GameObject field gets the object itself; any other field gets the object's component
        // of the field's type, which for Transform is the object's transform.
        return type == typeof(GameObject) ? go : go.GetComponent(type);
    }

    /// <summary>
    /// The object at a path from a root, such as "MessageBox/m_root/m_btnYes", shown or not; "name[n]"
    /// is the n-th child of that name, from 0, as the copies a grid makes share one name.
    /// </summary>
    public static GameObject Find(string path)
    {
        string[] parts = path.Split('/');
        // The first part goes through GameObject.Find, which in Unity looks only among active
        // objects; the later parts walk children by name, which also reaches inactive ones.
        GameObject root = GameObject.Find(parts[0]);
        Transform t = root == null ? null : root.transform;
        for (int i = 1; i < parts.Length && t != null; i++)
        {
            string name = parts[i];
            int nth = 0;
            if (name.EndsWith("]"))
            {
                // "slot[2]" gives the name slot and nth 2.
                nth = int.Parse(name.Substring(name.LastIndexOf('[') + 1).TrimEnd(']'));
                name = name.Substring(0, name.LastIndexOf('['));
            }
            Transform found = null;
            foreach (Transform child in t)
                if (child.name == name && nth-- == 0) { found = child; break; }
            t = found;
        }
        return t == null ? null : t.gameObject;
    }

    /// <summary>The inspector: sets a public field or property, "Component.field", to a value; a Vector3 is
    /// written x,y,z and an asset as its Resources path.</summary>
    public static void Set(GameObject go, string field, string value)
    {
        string[] parts = field.Split('.');
        Component c = null;
        // The component is matched by its class's short name; when several share that name, the
        // last one found is used.
        foreach (Component each in go.GetComponents(typeof(Component))) if (each.GetType().Name == parts[0]) c = each;
        FieldInfo f = c.GetType().GetField(parts[1]);
        // A public field is tried first, then a public property of that name.
        PropertyInfo p = f == null ? c.GetType().GetProperty(parts[1]) : null;
        Type t = f != null ? f.FieldType : p.PropertyType;
        object v;
        // Values are converted by the member's type: enum names through Enum.Parse, a Vector3 from
        // x,y,z, any UnityEngine.Object by loading the value as a Resources path, and anything
        // else through Convert.ChangeType in the invariant culture, so 0.1 for a float field reads
        // the same on any machine.
        if (t.IsEnum) v = Enum.Parse(t, value);
        else if (t == typeof(Vector3))
        {
            string[] xyz = value.Split(',');
            // Each coordinate is parsed in the invariant culture, so -100,0,0 means x -100, y 0, z
            // 0 whatever the machine's number format.
            v = new Vector3(float.Parse(xyz[0], CultureInfo.InvariantCulture), float.Parse(xyz[1], CultureInfo.InvariantCulture), float.Parse(xyz[2], CultureInfo.InvariantCulture));
        }
        else if (typeof(UnityEngine.Object).IsAssignableFrom(t)) v = Resources.Load(value, t);
        else v = Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        if (f != null) f.SetValue(c, v); else p.SetValue(c, v);
    }
}
