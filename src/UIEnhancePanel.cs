/*
 * Runs the enchanting window and its three tabs: enhance, identify and wash. SetShow opens the
 * root and selects the enhance tab. SetStatus resets every panel, tip and button through
 * Inintialize, then refreshes the chosen tab's item list, which sets BtnType to 1, 2 or 3 and
 * clears kItem. UIEnhanceSlot later reads both of these when a slot is clicked. The coin labels
 * follow hero attribute changes, and store events drive a price confirmation box whose OK sends a
 * buy request, followed by a success or error message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIEnhancePanel : MonoBehaviour
{
    public enum UIEnhance_Status
    {
        Enhance,
	    Identify,
        Wash,
        Quit
    }

    #region gui vars
    public GameObject RootUI;
    public GameObject Enhance_panel;
    public GameObject Identify_panel;
    public GameObject Wash_panel;

    public GameObject IdentifyStoneTip;
    public GameObject IdentifyTip;
    public GameObject PercentTip;

    public GameObject ItemList_enhance;
    public GameObject ItemList_identify;
    public GameObject ItemList_wash;

    public GameObject Btn_AddToHole_enhance;    
    public GameObject Btn_AddToHole_identify;

    public UILabel lbl_Diamond;
    public UILabel lbl_Coins;

    public UISprite HoleItem;
    public UIWidget background;

    public GameObject WashStoneTip;
    public GameObject WashTip;

    /// <summary>
    /// Check-mark sprites of the item slots; DisableUIfixSlot turns all of them off so that a click
    /// leaves only the clicked slot checked.
    /// </summary>
    public List<UISprite> UIenhanceSlotcheck = new List<UISprite>();

    /// <summary>
    /// Items keyed by slot index; UIEnhanceSlot looks up its own slot number in the list that
    /// matches BtnType.
    /// </summary>
    public Dictionary<int, InvGameItem> Enhance_item_list = new Dictionary<int, InvGameItem>();
    public Dictionary<int, InvGameItem> Identify_item_list = new Dictionary<int, InvGameItem>();
    public Dictionary<int, InvGameItem> Wash_item_list = new Dictionary<int, InvGameItem>();

    public GameObject panel_1;
    public GameObject panel_2;


    /// <summary>
    /// Set in Awake; slots and the side panels reach this window through Instance.
    /// </summary>
    public static UIEnhancePanel mInstance;
    public static UIEnhancePanel Instance
    {
        get 
        { 
            return mInstance; 
        }
    }

    public int AddPercentStoneUID { get; set; }

    /// <summary>
    /// Currently selected item: set by slot clicks, cleared on every tab refresh and on Quit, read
    /// by the item-detail handler and used as the forge target.
    /// </summary>
    public InvGameItem kItem { get; set; }

    /// <summary>
    /// 1 for enhance, 2 for identify, 3 for wash, as set by the RefreshItemList_ methods;
    /// UIEnhanceSlot.OnClick branches on this value.
    /// </summary>
    public int BtnType { get; set; }
    #endregion

    #region gui init
    void Awake()
    {
        mInstance = this;
    }
    // Use this for initialization
    void Start()
    {
        SetShow(false);
        // Both subscriptions are removed again in OnDestroy.
        Hero.MyHero.onAttrDataChanged += this.HandleHeroMyHeroonAttrDataChanged;
        MultiplayManager.Instance.onMPEvent += this.MPEventFunction;
    }

    void OnDestroy()
    {
        Hero.MyHero.onAttrDataChanged -= this.HandleHeroMyHeroonAttrDataChanged;
        MultiplayManager.Instance.onMPEvent -= this.MPEventFunction;
    }


    public void SetShow(bool bValue)
    {
        // Acts only when the visibility changes, so calling SetShow(true) while already open does
        // not reset the current tab.
        if (RootUI.activeSelf != bValue)
        {
            RootUI.SetActive(bValue);
            if (bValue)
            {
                SetStatus(UIEnhance_Status.Enhance);
            }
        }
    }
    #endregion

    #region code fuction
    //ask-buy-gold-stone
    bool buyGoodsByBaseID(bool b)
    {
        // Callback for the price confirmation box; b is true when the player confirms, which sends
        // a buy request for StoreByBaseIDData.buyGoods; false is returned either way.
        if (b)
        {
            Dictionary<byte, object> sendData = new Dictionary<byte, object>();
            sendData.Add((byte)0, STOREBYBASEID_CODE.OP_BUY_RESULT);  //code种类
            sendData.Add((byte)1, StoreByBaseIDData.buyGoods);        //GoodsID

            Game.Instance.SendToServer(Game.OP_STOREBYBASEID, sendData, true);
        }
        return false;
    }


    /// <summary>
    /// 处理 购买原料 的消息
    /// </summary>
    /// <param name="args"></param>
    void MPEventFunction(MPEventArgs args)
    {
        // A price reply builds the cost text: with vipGoldNum 5 and GoldNum 0 only the VIP gold
        // part appears, and with both above zero the two parts are joined by a comma.
        if (args.Type == MPETypes.STOREBYBASEID_PRICEINFO)
        {
            if (StoreByBaseIDData.errorID == 0)
            {
                string strAppend = string.Empty;
                string str;
                if (StoreByBaseIDData.vipGoldNum > 0)
                {
                    strAppend = string.Format(GameConfig.GetString("AU_VIPGOLD"), StoreByBaseIDData.vipGoldNum);
                }
                if (StoreByBaseIDData.GoldNum > 0)
                {
                    string sAppend = string.Format(GameConfig.GetString("AU_GOLD"), StoreByBaseIDData.GoldNum);
                    if (StoreByBaseIDData.vipGoldNum > 0)
                    {
                        strAppend = strAppend + "," + sAppend;
                    }
                    else
                    {
                        strAppend = sAppend;
                    }
                }
                // If both costs are zero, strAppend stays empty in the message.
                str = string.Format(GameConfig.GetString("BUY_INTENSIFY_MATERIAL"), strAppend);
                GameUIMessageBox.DoMessageBox(str, buyGoodsByBaseID, false);
            }
            else
            {
                StoreByBaseIDData.BuyGoodsError(StoreByBaseIDData.errorID);
            }
        }

        // A buy result with errorID 0 tells the enhance button the purchase succeeded; any other
        // errorID is passed to BuyGoodsError.
        if (args.Type == MPETypes.STOREBYBASEID_BUYRESULT)
        {
            if(StoreByBaseIDData.errorID==0)
            {
                Btn_EnhanceTip beBtn = P0_Enhance.Instance.Btn_Enhance.GetComponent<Btn_EnhanceTip>();
                beBtn.BuyGoodsSuccess();
                GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("MSGSHOPBUYOK"), null);
            }
            else
            {
                StoreByBaseIDData.BuyGoodsError(StoreByBaseIDData.errorID);
            }
        }
    }

    void HandleHeroMyHeroonAttrDataChanged(Hero.E_ATTR_DATA type)
    {
        // Only gold and VIP gold changes refresh the labels.
        if (type == Hero.E_ATTR_DATA.GOLD || type == Hero.E_ATTR_DATA.VIPGOLD)
        {
            refreshCoins();
        }
    }

    public void DisableUIfixSlot()
    {
        foreach (UISprite child in UIenhanceSlotcheck)
        {
            child.enabled = false;
        }
    }



    /// <summary>
    /// Every tab switch first resets all panels, tips and buttons, so each case only has to enable
    /// what it needs.
    /// </summary>
    public void SetStatus(UIEnhance_Status type)
    {
        Inintialize();
        switch (type)
        {
            case UIEnhance_Status.Enhance:
                RefreshItemList_enhance();
                UIHelpButton.SetTeachingHelp(HelpButtonType.Help_Enchanter_Intensify, false);
                break;
            case UIEnhance_Status.Identify:
                RefreshItemList_dispart();
                UIHelpButton.SetTeachingHelp(HelpButtonType.Help_Enchanter_Identify, false);
                break;
            case UIEnhance_Status.Wash:
                RefreshItemList_wash();
                break;
            case UIEnhance_Status.Quit:
                // Quit clears the selection, turns the enhance panel back on and hides the window,
                // so a later SetShow(true) sees RootUI inactive and reopens on the enhance tab.
                kItem = null;
                Enhance_panel.SetActive(true);
                RootUI.SetActive(false);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Also refreshes the coin labels; the wash button is not disabled here but in
    /// RefreshItemList_wash.
    /// </summary>
    void Inintialize()
    {
        refreshCoins();
        Enhance_panel.SetActive(false);
        P0_Enhance.Instance.Btn_Enhance.GetComponent<Btn_EnhanceTip>().SetDisable(true);
        P0_Enhance.Instance.Btn_BuyMaterial.GetComponent<Btn_EnhanceTip>().SetDisable(true);

        P1_Identify.Instance.Btn_Identify.GetComponent<Btn_EnhanceTip>().SetDisable(true);
        Identify_panel.SetActive(false);
        Wash_panel.SetActive(false);
        this.IdentifyTip.SetActive(false);
        this.PercentTip.SetActive(false);
        Btn_AddToHole_enhance.SetActive(false);
        Btn_AddToHole_identify.SetActive(false);
        IdentifyStoneTip.SetActive(false);
        WashStoneTip.SetActive(false);
        WashTip.SetActive(false);
    }

    public void refreshCoins()
    {
        lbl_Diamond.text = Hero.MyHero.VipGold.ToString();
        lbl_Coins.text = Hero.MyHero.Gold.ToString();
    }

    public void RefreshItemList_enhance()
    {
        BtnType = 1;
        kItem = null;
        PercentTip.SetActive(false);
        Enhance_panel.SetActive(true);
        this.ItemList_enhance.GetComponent<UIEnhanceGrid>().RefreshGrid();//刷新左侧背包列表
        AddEnhanceItemToHole(null); //重置强化孔图标
        // Relies on UIEnhanceLeftShowPanel.Instance, so that panel's Awake must already have run.
        UIEnhanceLeftShowPanel.Instance.Explain.SetActive(true);//重置中间物品显示
        UIEnhanceLeftShowPanel.Instance.Data_Normal.SetActive(false);
        UIEnhanceLeftShowPanel.Instance.Data_Enhance.SetActive(false);
        
    }

    public void RefreshItemList_dispart()
    {
        BtnType = 2;
        kItem = null;
        Identify_panel.SetActive(true);
        ItemList_identify.GetComponent<UIIdentifyGrid>().RefreshGrid();//刷新左侧背包列表
        AddEnhanceItemToHole(null); //重置强化孔图标
        P1_Identify.Instance.Btn_Identify.GetComponent<Btn_EnhanceTip>().SetDisable(true);
        IdentifyLeftShowPanel.Instace.Initialize();
    }

    public void RefreshItemList_wash()
    {
        BtnType = 3;
        kItem = null;
        Wash_panel.SetActive(true);
        ItemList_wash.GetComponent<UIWashGrid>().RefreshGrid();
        P2_Wash.Instance.Btn_Wash.GetComponent<Btn_EnhanceTip>().SetDisable(true);
        WashLeftShowPanel.Instace.Initialize();
    }

    /// <summary>
    /// A non-null item puts its icon and colour-tinted background into the hole; null hides both
    /// and disables the enhance, buy-material and identify buttons.
    /// </summary>
    public void AddEnhanceItemToHole(InvGameItem item)
    {
        if (item != null)
        {
            this.HoleItem.atlas = item.baseItem.iconAtlas;
            this.HoleItem.spriteName = item.baseItem.iconName;
            this.HoleItem.MakePixelPerfect();
            // item is non-null in this branch, so the background always takes item.ItemColor.
            this.background.color = item != null ? item.ItemColor : Color.white;
            this.background.enabled = true;
            this.HoleItem.enabled = true;
        }
        else
        {
            this.background.enabled = false;
            this.HoleItem.enabled = false;
            P0_Enhance.Instance.Btn_Enhance.GetComponent<Btn_EnhanceTip>().SetDisable(true);
            P0_Enhance.Instance.Btn_BuyMaterial.GetComponent<Btn_EnhanceTip>().SetDisable(true);

            P1_Identify.Instance.Btn_Identify.GetComponent<Btn_EnhanceTip>().SetDisable(true);
        }
    }

    /// <summary>
    /// Callback for the enhance confirmation box; b is true on confirm. Each material ID comes from
    /// its stone check box in StonePercentTip_Detail, and 0 means that stone is not used.
    /// </summary>
    public bool ConfirmEnhance_click(bool b)
    {
        if (b)
        {
			int UseMaterialID = 0;
			int UseMaterialID2 = 0;
			if(StonePercentTip_Detail.Instance.CheckUseIcon1)
			{
                UseMaterialID = 440001;
			}
			else
			{
				UseMaterialID = 0;
			}
            if (StonePercentTip_Detail.Instance.CheckUseIcon2)
			{
                UseMaterialID2 = 470001;
			}else{
				UseMaterialID2 = 0;
			}
			// With the second stone checked, the request is sent without a price check. Otherwise
			// enoughtprice decides, and iscoins chooses whether a shortfall shows the gold message
			// or the VIP gold message.
			if(StonePercentTip_Detail.Instance.CheckUseIcon2)
			{
				// Reads Instance.kItem.ItemUID, so an item must be selected before confirming.
				Game.Instance.RequestForge(11, Instance.kItem.ItemUID, UseMaterialID, UseMaterialID2, 0);
			}
			else 
			if(StonePercentTip_Detail.Instance.iscoins)
			{
				if(StonePercentTip_Detail.Instance.enoughtprice)
				{
					Game.Instance.RequestForge(11, Instance.kItem.ItemUID, UseMaterialID, UseMaterialID2, 0);
				}
				else
				{
					GameUIMessageBox.Instance.DoNotEnoughMoneyBox();
				}
			}
			else
			{
				if(StonePercentTip_Detail.Instance.enoughtprice)
				{
					Game.Instance.RequestForge(11, Instance.kItem.ItemUID, UseMaterialID, UseMaterialID2, 0);
				}
				else
				{
					GameUIMessageBox.Instance.DoNotEnoughVipGold();
				}
			}
            // The enhance list is refreshed whether or not a request was sent, which also clears
            // kItem.
            Instance.RefreshItemList_enhance();
        }
        else
        {
            // 取消强化
        }
        return false;
    }


    /// <summary>
    /// 星星计算 数据来源于正态分布的包的
    /// 参数一：物品公式中正态分布的参数2号
    /// 参数二：物品公式中正态分布的参数3号 
    /// </summary>
    /// <param name="id">物品公式中正态分布的参数2号</param>
    /// <param name="CurNum">物品公式中正态分布的参数3号 </param>
    /// <returns></returns>
    public int GetStarNum(int id, int CurNum, InvGameItem item)
    {
        if (DropRuleManager.m_EquipProperty.ContainsKey(id))
        {
            int num = 1;
            foreach (int key in DropRuleManager.m_EquipProperty.Keys)
            {
                if (key == id)
                {
                    if (DropRuleManager.m_EquipProperty[key][3] == 1)
                    {
                        // Example: CurNum 35, row[2] 10 and level 2 give 350/10 = 35, then 35/2 =
                        // 17, which is clamped to 10.
                        num = CurNum * 10 / DropRuleManager.m_EquipProperty[key][2] / item.ItemInternalLevel;
                        if (num <= 0)
                        {
                            return 1;
                        }
                        if (num >= 10)
                        {
                            return 10;
                        }
                        return num;
                    }
                    else
                    {
                        num = CurNum * 10 / DropRuleManager.m_EquipProperty[key][2];
                        if (num <= 0)
                        {
                            return 1;
                        }
                        if (num >= 10)
                        {
                            return 10;
                        }
                        return num;
                    }
                }
            }
            return 1;
        }
        else
        {
            return 1;
        }
    }
    #endregion
}
