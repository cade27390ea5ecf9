/*
 * Root controller of the blacksmith screen, holding the five tab panels, their item dictionaries,
 * the selected item kItem and the currency labels. SetStatus switches tabs: it resets every panel,
 * button and the item hole through Inintialize, then shows one tab and refreshes that tab's grid,
 * which refills the matching dictionary. Item award, removal and amount events rebuild the current
 * tab while the blacksmith menu is active, and Gold or VipGold changes refresh the labels. Click
 * handlers send a request for kItem and then call SetStatus to redraw.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIFixPanel : MonoBehaviour {
	
	public GameObject RootUI;
	
	public GameObject Fix_panel;
	
	public GameObject Dispart_panel;
	
	public GameObject Combine_panel;
	
	public GameObject Qupdate_panel;
	
	public GameObject Lupdate_panel;
	
	public GameObject ItemList_fix;
	
	public GameObject ItemList_dispart;
	
	public GameObject ItemList_combine;
	
	public GameObject ItemList_Qupdate;
	
	public GameObject ItemList_Lupdate;

    public static UIFixPanel mInstance = null;

    /// <summary>
    /// Last tab opened by SetStatus. The inventory event handler reopens it to redraw.
    /// </summary>
    public UIFix_Status panel_status { get; set; }

    public UISprite HoleItem;

    public UIWidget backcolor;
	
	public GameObject Btn_Fix_one;
	
	public GameObject Btn_Fix_all;
	
	public GameObject Btn_Dispart;
	
	public GameObject Btn_Combine;
	
	public GameObject Btn_Qupdate;
	
	public GameObject Btn_Lupdate;

    public UILabel lbl_Diamond;

    public UILabel lbl_Coins;

    public GameObject panel_1;

    public GameObject panel_2;
	
	/// <summary>
	/// Filled by UIFixGrid.RefreshGrid, which clears it on each rebuild. DisableUIfixSlot hides
	/// every sprite in it.
	/// </summary>
	[HideInInspector]
	public List<UISprite> UIfixSlotcheck = new List<UISprite>();
	
    /// <summary>
    /// SetStatus sets this to 1 for fix, 2 for dispart, 3 for combine, 4 for Qupdate and 5 for
    /// Lupdate.
    /// </summary>
    public int Slot_type { get; set; }

    /// <summary>
    /// Selected item for the current tab. SetStatus and Inintialize reset it to null, so any tab
    /// switch or inventory event drops the selection.
    /// </summary>
    public InvGameItem kItem { get; set; }

    /// <summary>
    /// Each dictionary is keyed by ItemUID and rebuilt by the matching Calcul_* method in
    /// UIFixCalculate.
    /// </summary>
    public Dictionary<int, InvGameItem> Fix_item_list = new Dictionary<int, InvGameItem>();

    public Dictionary<int, InvGameItem> Dispart_item_list = new Dictionary<int, InvGameItem>();

    public Dictionary<int, InvGameItem> Combine_item_list = new Dictionary<int, InvGameItem>();

    public Dictionary<int, InvGameItem> Qupdate_item_list = new Dictionary<int, InvGameItem>();

    public Dictionary<int, InvGameItem> Lupdate_item_list = new Dictionary<int, InvGameItem>();
	
	public static UIFixPanel Instance
	{
		get{
			
			return mInstance;
		}
	}
	
    /// <summary>
    /// Numeric values run fix 0, combine 1, dispart 2, Qupdate 3, Lupdate 4, Quit 5. These do not
    /// match the Slot_type numbers.
    /// </summary>
    public enum UIFix_Status
    {
        fix = 0,
        combine,
        dispart,
        Qupdate,
        Lupdate,
        Quit
    }
	
	
	void Awake()
	{
		
		mInstance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		// SetShow acts only on a change, so this hides the screen only if RootUI starts active.
		SetShow(false);
        Hero.MyHero.onAttrDataChanged += HandleHeroMyHeroonAttrDataChanged;
        MultiplayManager.Instance.onMPEvent += OnMPEventHandler;
	}
	
	void OnDestroy()
	{
        Hero.MyHero.onAttrDataChanged -= HandleHeroMyHeroonAttrDataChanged;
        MultiplayManager.Instance.onMPEvent -= OnMPEventHandler;
	}
	
	void HandleHeroMyHeroonAttrDataChanged (Hero.E_ATTR_DATA type)
	{
		if(type == Hero.E_ATTR_DATA.GOLD || type ==Hero.E_ATTR_DATA.VIPGOLD)
			refreshcoins();
	}
	
	void OnMPEventHandler(MPEventArgs args)
	{
		switch (args.Type)
		{
		// All three inventory events redraw the current tab only while the blacksmith menu is
		// open. The redraw also clears kItem.
		case MPETypes.AWARD_ITEM:
			if(GameUIMainMenu.Instance.mCurStatus == GameUIMainMenu.E_UISTATUS.E_BLACKSMITH)
			{
                SetStatus(panel_status);
			}
			break;
		case MPETypes.REMOVE_ITEM:
			if(GameUIMainMenu.Instance.mCurStatus == GameUIMainMenu.E_UISTATUS.E_BLACKSMITH)
			{
                SetStatus(panel_status);
			}
			break;
		case MPETypes.UPDATE_AMOUNT:
			if(GameUIMainMenu.Instance.mCurStatus == GameUIMainMenu.E_UISTATUS.E_BLACKSMITH)
			{
                SetStatus(panel_status);
			}
			break;
		}
	}
	
	public void refreshcoins()
    {
        lbl_Diamond.text = Hero.MyHero.VipGold.ToString();
        lbl_Coins.text = Hero.MyHero.Gold.ToString();
	}
	
	public void SetShow(bool bValue)
	{
		// Does nothing when the visibility already matches. Showing the screen always opens the
		// fix tab.
		if (RootUI.activeSelf != bValue)
		{
			RootUI.SetActive(bValue);
            if (bValue)
            {
                SetStatus(UIFix_Status.fix);
            }
		}
	}

    public bool IsEquiping(InvGameItem item)
    {
        bool isequiping = false;
        for (int i = 0, count = Hero.MyHero.myRoleData.Equipments.Length; i < count; i++)
        {
            InvGameItem it = Hero.MyHero.myRoleData.Equipments[i];
            if (it != null && it.ItemUID == item.ItemUID)
            {
                isequiping = true;
                return isequiping;
            }
        }
        return isequiping;
    }
	
	public void DisableUIfixSlot()
	{
		foreach(UISprite ui in UIfixSlotcheck)
		{
			ui.enabled = false;
		}
    }
	
    public void SetStatus(UIFix_Status type)
    {
        // Resets first, so only the tab chosen below stays active and every action button starts
        // disabled.
        Inintialize();
        switch (type)
        {
            case UIFix_Status.fix:
                {
                    panel_status = UIFix_Status.fix;

                    Slot_type = 1;
                    
                    Fix_panel.SetActive(true);

                    // RefreshGrid refills Fix_item_list, which the fix-all check below reads.
                    ItemList_fix.GetComponent<UIFixGrid>().RefreshGrid();

                    if(null != UIFixLeftShowPanel.Instance)
                    {
                        UIFixLeftShowPanel.Instance.LeftShow_Fix.SetActive(false);
                        UIFixLeftShowPanel.Instance.LeftShow_explain.SetActive(true);
                    }
					
					// Fix-all is enabled only if Gold covers GetFixAllPrice and at least one
					// listed item is equipped, matching GetFixAllPrice, which sums equipped items
					// only.
					bool all_repair = false;
					if(Hero.MyHero.Gold >= UIFixCalculate.Instance.GetFixAllPrice() && Fix_item_list.Count > 0)
					{
						foreach(InvGameItem it in Fix_item_list.Values)
						{
							if(IsEquiping(it))
							{
								all_repair = true;
							}
						}
					}
					
					if(all_repair)
					{
						Btn_Fix_all.GetComponent<Btn_FixTip>().SetDisable(false);
					}
					else
					{
						Btn_Fix_all.GetComponent<Btn_FixTip>().SetDisable(true);
					}
					
                    Instance.kItem = null;
                    if (RootUI.activeSelf)
    			    {
    				    UIHelpButton.SetTeachingHelp(HelpButtonType.Help_Smithy_Repair, false);
    			    }		
                }
                break;
            case UIFix_Status.dispart:
                {
                    panel_status = UIFix_Status.dispart;

                    Slot_type = 2;
                    Dispart_panel.SetActive(true);

                    ItemList_dispart.GetComponent<UIDispartGrid>().RefreshGrid();

                    UIDispartShowPanel.Instance.LeftShow_explain.SetActive(true);
                    UIDispartShowPanel.Instance.LeftShow_Dispart.SetActive(false);
                    
                    Instance.kItem = null;
                    if (RootUI.activeSelf)
    			    {
    				    UIHelpButton.SetTeachingHelp(HelpButtonType.Help_Smithy_Split, false);
    			    }		
                }
                break;
            case UIFix_Status.combine:
                {
                    panel_status = UIFix_Status.combine;

                    Slot_type = 3;
                    Combine_panel.SetActive(true);

                    ItemList_combine.GetComponent<UICombineGrid>().RefreshGrid();

                    UICombineShowPanel.Instance.leftshowpanel.SetActive(false);
                    UICombineShowPanel.Instance.Explain.SetActive(true);
                    
                    Instance.kItem = null;
                    if (RootUI.activeSelf)
    			    {
    				    UIHelpButton.SetTeachingHelp(HelpButtonType.Help_Smithy_Synthetic, false);
    			    }		
                }
                break;
            case UIFix_Status.Qupdate:
                {
                    panel_status = UIFix_Status.Qupdate;

                    Slot_type = 4;

                    Qupdate_panel.SetActive(true);

                    ItemList_Qupdate.GetComponent<UIQupdateGrid>().RefreshGrid();

                    UIQupdateShowPanel.Instance.leftshowpanel.SetActive(false);
                    UIQupdateShowPanel.Instance.Explain.SetActive(true);
                    
                    Instance.kItem = null;
                    if (RootUI.activeSelf)
    			    {
    				    UIHelpButton.SetTeachingHelp(HelpButtonType.Help_Smithy_Synthetic, false);
    			    }		
                }
                break;
            case UIFix_Status.Lupdate:
                {
                     panel_status = UIFix_Status.Lupdate;

                     Slot_type = 5;

                     Lupdate_panel.SetActive(true);

                     ItemList_Lupdate.GetComponent<UILupdateGrid>().RefreshGrid();

                     UILupdateShowPanel.Instance.leftshowpanel.SetActive(false);
                     UILupdateShowPanel.Instance.Explain.SetActive(true);
                     
                    Instance.kItem = null;
                    if (RootUI.activeSelf)
    			    {
    				    UIHelpButton.SetTeachingHelp(HelpButtonType.Help_Smithy_Synthetic, false);
    			    }		
                }
                break;
            case UIFix_Status.Quit:
                {
                    // Hides RootUI directly, so a later SetShow(true) sees a change and reopens on
                    // the fix tab.
                    panel_status = UIFix_Status.Quit;
                    Fix_panel.SetActive(true);
                    RootUI.SetActive(false);
                    Instance.kItem = null;
                }
                break;
        }
    }

    public void Inintialize()
    {
        // Every SetStatus call runs this reset. It clears the selection and the hole, hides all
        // five tab panels and disables all six action buttons, so callers must enable whatever
        // still applies.
        refreshcoins();
        kItem = null;

        Fix_panel.SetActive(false);

        Dispart_panel.SetActive(false);

        Combine_panel.SetActive(false);

        Qupdate_panel.SetActive(false);

        Lupdate_panel.SetActive(false);

        AddEnhanceItemToHole(null);

        Btn_Fix_one.GetComponent<Btn_FixTip>().SetDisable(true);
		
		Btn_Fix_all.GetComponent<Btn_FixTip>().SetDisable(true);
		
		Btn_Dispart.GetComponent<Btn_FixTip>().SetDisable(true);
		
		Btn_Combine.GetComponent<Btn_FixTip>().SetDisable(true);
		
		Btn_Qupdate.GetComponent<Btn_FixTip>().SetDisable(true);
		
		Btn_Lupdate.GetComponent<Btn_FixTip>().SetDisable(true);
    }

    public void RefreshItemList_fix()
    {
    }

    public void RefreshItemList_dispart()
    {
    }

    public void RefreshItemList_combine()
    {
    }
	
	public void AddEnhanceItemToHole(InvGameItem item)
	{
		// A null item hides both the hole icon and its background. Otherwise the hole shows the
		// item's icon tinted with the item's color.
		if (item != null) {			
			
			HoleItem.atlas = item.baseItem.iconAtlas;
			
			HoleItem.spriteName = item.baseItem.iconName;
			
			HoleItem.MakePixelPerfect();
			
			backcolor.color  = item != null ? item.ItemColor : Color.white ;   
			
			backcolor.enabled = true;
			
			HoleItem.enabled = true;
		} else {			
			
			backcolor.enabled = false;
			
			HoleItem.enabled = false;
		}
	}

    #region ---Click Btn

    public bool On_DispartYes_Click()
    {
        // Only reopens the dispart tab, and reports true where the other handlers return false.
        SetStatus(UIFix_Status.dispart);
        return true;
    }

    public bool On_Fixone_Click(bool b)
    {
        // When b is true, kItem must be non-null, because its ItemUID is read without a check.
        if (b)
        {
            Game.Instance.RequestRepair(Instance.kItem.ItemUID);
        }
        return false;
    }

    public bool On_Fixall_Click(bool b)
    {
        if (b)
        {
            // Passes 0 where On_Fixone_Click passes the selected item's ItemUID.
            Game.Instance.RequestRepair(0);
        }
        return false;
    }

    public bool On_Combine_Click(bool b)
    {
        if (b)
        {
            // Type 102 chips are sent by ItemUID through RequestForge, while types 114 and 115 are
            // sent by base uid through RequestItem. Other types send nothing, but the tab still
            // redraws.
            if (Instance.kItem != null && Instance.kItem.GetItemType() == 102)
            {
                Game.Instance.RequestForge((byte)ITEM_OP_CODE.ITEM_OP_EQUIPCHIP_COMBINE, Instance.kItem.ItemUID, 0, 0, 0);
            }
            if (Instance.kItem != null && Instance.kItem.GetItemType() == 114)
            {
                Game.Instance.RequestItem(ITEM_OP_CODE.ITEM_OP_WINGCHIP_COMBINE, Instance.kItem.baseItem.uid);
            }
            if (Instance.kItem != null && Instance.kItem.GetItemType() == 115)
            {
                Game.Instance.RequestItem(ITEM_OP_CODE.ITEM_OP_FASHIONCHIP_COMBINE, Instance.kItem.baseItem.uid);
            }
			
			Instance.SetStatus(UIFix_Status.combine);
        }
        return false;
    }

    public bool On_Qupdate_Click(bool b)
    {
        if (b)
        {
            if (Instance.kItem != null)
            {
                // Quality upgrades are sent by base uid, not ItemUID. The following SetStatus
                // redraws the tab and clears kItem whether or not a request went out.
                Game.Instance.RequestForge((byte)ITEM_OP_CODE.ITEM_OP_EQUIPCHIP_UPGRADE_QUA, Instance.kItem.baseItem.uid, 0, 0, 0);
            }
			
			Instance.SetStatus(UIFix_Status.Qupdate);
        }
        return false;
    }

    public bool On_Lupdate_Click(bool b)
    {
        if (b)
        {
            if (Instance.kItem != null)
            {
                // Level upgrades use the same base uid request pattern as quality upgrades, with a
                // different op code.
                Game.Instance.RequestForge((byte)ITEM_OP_CODE.ITEM_OP_EQUIPCHIP_UPGRADE, Instance.kItem.baseItem.uid, 0, 0, 0);
            }
			
			Instance.SetStatus(UIFix_Status.Lupdate);
        }
        return false;
    }

    public bool On_Dispart_Click(bool b)
    {
        if (b)
        {
            if (Instance.kItem != null)
            {
                // Disassembly is sent by ItemUID, and the dispart left pane is reset before the
                // tab redraws.
                Game.Instance.RequestForge((byte)ITEM_OP_CODE.ITEM_OP_EQUIPPART_UNENHANCE, Instance.kItem.ItemUID, 0, 0, 0);
            }
            UIDispartShowPanel.Instance.Initialize();
			
			Instance.SetStatus(UIFix_Status.dispart);
        }
        return false;
    }
    #endregion
}
