/*
 * Keeps a set of NGUI panels for kite skills, soul skills, enchanting and equipment upgrade in
 * step with game data, plus a floating particle effect and a runtime single-sprite atlas. Each
 * grid builder resizes its children to match a data count, fills them in the order the data
 * collection yields its entries, and then asks its UITable to reposition. The panel classes reach
 * each other through static Instance fields set in Awake, so those objects must have woken before
 * any Refresh or SetStatus call. UIBombSoulPanel.SetStatus is the hub: it hides every sub-panel,
 * then shows and refreshes the chosen one. Slot click handlers clear the shared check-mark lists
 * before marking themselves, so only one slot shows as selected.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Fills a UITable of KiteSkillupgradeSlot children from KiteDatas.KiteSkills and registers each
/// slot's check sprite with KiteSysControl.
/// </summary>
public class KiteskillGrid_list : MonoBehaviour
{
	/// <summary>
	/// Set by Awake; the last instance to wake replaces any earlier one.
	/// </summary>
	public static KiteskillGrid_list mInstance = null;
	
	public static KiteskillGrid_list Instance
	{
		get 
		{
			return mInstance;
		}
	}
	
	public GameObject m_template;
	
	void Awake()
	{
		mInstance = this;
	}
	
	//刷新
	public void RefreshGrid()
	{
		// Grows or shrinks the child list to match the skill count. Shrinking uses
		// DestroyImmediate on child 0, so the next GetChild(0) already returns the following
		// child; a deferred Destroy would leave the count unchanged inside the loop and hit the
		// same child again.
		int nChildCount = 0;//item个数差异
		
		//获得item数据
		int nDataCount = KiteDatas.KiteSkills.Count;
		
		//获得子集数
		int child = transform.GetChildCount();
		// The check list is rebuilt from scratch below, so it is emptied first to keep entries
		// from earlier refreshes out.
		KiteSysControl.Instance.KiteSkillcheck.Clear();
		//对比差异
		if(nDataCount > child)
		{
			// Example: 5 skills and 3 children gives 2 new clones of m_template parented under
			// this object.
			nChildCount = nDataCount - child;	
		//添加差异
			if(nChildCount>0)
			{
				for(int i = 0;i<nChildCount;++i)
				{
					//创建子项，并设置父项
					NGUITools.AddChild(this.gameObject,this.m_template);
				}
			}
		}
		else
		{
			if(child > nDataCount)
			{
				nChildCount = child - nDataCount;	
				
		//移除差值
				if(nChildCount > 0)
				{
					for(int i = 0;i<nChildCount;++i)
					{
						//销毁子项
						Object.DestroyImmediate (this.transform.GetChild (0).gameObject);
					}
				}
			}
		}
		
		//更新item数据
		int i0 = 0;
		if(this.m_template != null)
		{
			KiteSkillupgradeSlot script = null;
			SpriteSetSkill s_slot_var = null;
			// Children are filled in the dictionary's enumeration order, one child per non-null
			// entry, with i0 as the running child index.
			foreach(int key in KiteDatas.KiteSkills.Keys)
			{
				s_slot_var = KiteDatas.KiteSkills[key];
				if (s_slot_var != null)
				{
					GameObject child1 = this.transform.GetChild(i0).gameObject;
					// The name is the template name plus 1000 plus the slot, e.g. slot 3 becomes
					// name + "1003".
					child1.name = this.m_template.name + (1000 + s_slot_var.m_slot).ToString();
					i0++;
					script = child1.GetComponent<KiteSkillupgradeSlot>();
					
					script.m_UID = s_slot_var.m_ID;
					
					script.m_Icon.atlas = GameConfig.Instance.IconSet.m_AtlasData[23];
					script.m_Icon.spriteName = KiteSkillConfig.GetSkillDataByID(s_slot_var.m_ID).m_IconID;
					script.m_Icon.MakePixelPerfect();
					
					// Shows progress as level over max level, e.g. "2/5".
					script.m_Num.text = s_slot_var.m_nLevel + "/" + s_slot_var.m_nMaxLevel;

                    // A level of 0 greys out the icon; any other level shows it in white.
                    if (s_slot_var.m_nLevel == 0)
                    {
                        script.m_Icon.color = Color.grey;
                    }
                    else
                    {
                        script.m_Icon.color = Color.white;
                    }

                    // Only the skill whose ID matches KiteDatas.m_KiteNowSkill shows the equip
                    // marker.
                    if (s_slot_var.m_ID == KiteDatas.m_KiteNowSkill)
                    {
                        script.m_Equip.enabled = true;
                    }
                    else
                    {
                        script.m_Equip.enabled = false;
                    }

                    KiteSysControl.Instance.KiteSkillcheck.Add(script.m_Check);
				}
			}
		}
		// Runs after the check list is rebuilt, so every registered check sprite can be reached by
		// it.
		KiteSysControl.Instance.DisableCheck();

		// The first child's skill UID becomes the default selection in KiteSkillUpgradeSys, but
		// only when it is positive.
		if (this.transform.GetChildCount() > 0)
		{
			int id_item = this.transform.GetChild(0).GetComponent<KiteSkillupgradeSlot>().m_UID;
			if (id_item > 0)
			{
				KiteSkillUpgradeSys.Instance.m_UID = id_item;
			}
		}
		
		// Asks the UITable to lay out its children again on its next update, which picks up added
		// or removed children.
		this.GetComponent<UITable>().repositionNow = true;
	}
}

public class SoulSkillLearnButton:MonoBehaviour
{
	public bool IsBaohunSkill = false;			//爆魂技能按钮还是 buff 技能
	
	/// <summary>
	/// NGUI calls this with true on press and false on release. The flag routes press and release
	/// to ButtonStart and ButtonStop of either the Baohun panel or the soul skill panel.
	/// </summary>
	void OnPress(bool isPressed)
	{
		if(IsBaohunSkill)		//爆魂技能按钮点击
		{
			if (isPressed)
			{
				GameUIBaohunSkill.Instance.ButtonStart();
			}
			else
			{
				GameUIBaohunSkill.Instance.ButtonStop();
			}
		}
		else//Buff 技能
		{
			if (isPressed)
			{
				GameUISoulSkill.Instance.ButtonStart();
			}
			else
			{
				GameUISoulSkill.Instance.ButtonStop();
			}
		}
	}
}
///<summary>
/// ** summary  : 英魂技能槽
///</summary> 
public class SoulSkillSlot:MonoBehaviour
{
	/// <summary>
	/// Key under which this slot registers itself in m_slotSets and the index it passes to
	/// GetSkillInfoByIndex.
	/// </summary>
	public int slot = 0;
	
	//背景图
	public UISprite m_background;
	public UISprite m_backgroundSelected;
	
	//图标
	public UISprite m_icon;
	
	//技能名称
	public UILabel m_skillName;
	
	private SkillSlotInfo m_skillInfo = null;
	
	/// <summary>
	/// Static registry shared by every slot, keyed by slot; a later Awake with the same slot value
	/// replaces the earlier entry.
	/// </summary>
	public static Dictionary<int,SoulSkillSlot> m_slotSets = new Dictionary<int, SoulSkillSlot>();
	/// <summary>
	/// Clears the selected background on every registered slot. OnClick relies on this so that only
	/// one slot stays highlighted.
	/// </summary>
	public static void CleanSelectedStatus()
	{
		foreach (KeyValuePair<int,SoulSkillSlot> skillSoul in m_slotSets)
		{
			skillSoul.Value.SetSelected(false);
		}
	}
	public void SetSelected(bool bValue)
	{
		if(bValue)
		{
			m_backgroundSelected.enabled = true;
		}
		else
		{
			m_backgroundSelected.enabled = false;
		}
	}
	
	/// <summary>
	/// Starts with the plain background shown and the selected one hidden, then registers itself.
	/// </summary>
	public void Awake()
	{
		m_background.enabled=true;
		m_backgroundSelected.enabled=false;
		
		//缓存自身
		m_slotSets[slot] = this;
	}
	/// <summary>
	/// Empties the whole shared registry, not only this slot's entry.
	/// </summary>
	void OnDestroy()
	{
		m_slotSets.Clear();
	}
	/// <summary>
	/// Pulls this slot's skill from GameUISoulSkill. With no skill, the icon and name are blanked
	/// and the selection is dropped; otherwise the icon atlas, sprite and title come from the skill
	/// info.
	/// </summary>
	public void Refresh()
	{
		m_skillInfo = GameUISoulSkill.Instance.GetSkillInfoByIndex(slot);
		
		if(null == m_skillInfo)
		{
			//没有技能学习
			m_icon.enabled = false;
			m_skillName.text = string.Empty;
			
			SetSelected(false);
		}
		else
		{
			m_icon.enabled = true;
			m_icon.atlas = m_skillInfo.iconAtlas;
			m_icon.spriteName = m_skillInfo.iconName;
			m_skillName.text = m_skillInfo.titleName;
		}
	}
	
	/// <summary>
	/// Empty slots ignore clicks. Otherwise the slot deselects all others, highlights itself and
	/// hands its skill info to the detail view.
	/// </summary>
	public void OnClick()
	{
		if(null == m_skillInfo)
		{
			//没有技能学习
			return;
		}
		
		//清空其他的槽选中状态
		CleanSelectedStatus();
		
		//当前设置显示
		SetSelected(true);

		//设置右边显示
		GameUISoulSkill.Instance.SetSkillInfo(m_skillInfo);
	}
}
/// <summary>
/// Root panel with six tabs, plus gold and VIP gold labels that follow changes to the hero's
/// attributes.
/// </summary>
public class UIBombSoulPanel:MonoBehaviour {
	
	public static UIBombSoulPanel mInstance=null;
	public static UIBombSoulPanel Instance
	{
		get 
		{
			return mInstance;
		}
	}
	
	public  GameObject UIRoot;
	
	public GameObject m_KiteSkillPanel;
	public GameObject m_RoleSkillPanel;
	public GameObject m_InjectSoulPanel;
	public GameObject m_BombSoulPanel;
	public GameObject m_EnchantingPanel;
	public GameObject m_UpgradePanel;
	
	public UILabel m_Gold;
	public UILabel m_VipGold;
	
	public enum BombSoul_state{
		KITESKILL=0,
		ROLESKILL=1,
		INJECTSOUL=2,
		BOMBSOUL=3,
		ENCHANTING=4,
		UPGRADE=5
	}
	
	void Awake()
	{
		mInstance = this;
	}
	
	/// <summary>
	/// Hides the UI root at start and subscribes to attribute changes; OnDestroy removes the same
	/// handler.
	/// </summary>
	void Start()
	{
		UIRoot.SetActive(false);
		Hero.MyHero.onAttrDataChanged+=HandleGOLDSChanged;
	}
	
	void OnDestroy()
	{
		Hero.MyHero.onAttrDataChanged-=HandleGOLDSChanged;
	}
	
	/// <summary>
	/// Only GOLD and VIPGOLD changes refresh the labels; other attribute events are ignored.
	/// </summary>
	void HandleGOLDSChanged (Hero.E_ATTR_DATA type)
	{
		if(type == Hero.E_ATTR_DATA.GOLD || type == Hero.E_ATTR_DATA.VIPGOLD)
		{
			RefreshCoins();
		}
	}
	
	public void RefreshCoins()
	{
		m_Gold.text = Hero.MyHero.Gold.ToString();
		m_VipGold.text = Hero.MyHero.VipGold.ToString();
	}
	
	/// <summary>
	/// Toggles the root only when its state differs. Showing also refreshes the coin labels and
	/// always opens the KITESKILL tab.
	/// </summary>
	public void SetShow(bool bValue)
	{
		if(null == UIRoot)
		{
			Debug.Log("UIRoot == null");
			return;
		}
		if(UIRoot.activeSelf!=bValue)
		{
			UIRoot.SetActive(bValue);
		}
		if(bValue)
		{
			RefreshCoins();
			SetStatus(BombSoul_state.KITESKILL);
		}
			
	}
	/// <summary>
	/// Hides the four GameObject panels it holds and asks GameUISoulSkill and GameUIBaohunSkill to
	/// hide their own views.
	/// </summary>
	private void DisablePanel()
	{
		m_KiteSkillPanel.SetActive(false);
		GameUISoulSkill.Instance.SetShow(false);
		m_InjectSoulPanel.SetActive(false);
		GameUIBaohunSkill.Instance.SetShow(false);
		m_EnchantingPanel.SetActive(false);
		m_UpgradePanel.SetActive(false);
	}
	
	/// <summary>
	/// DisablePanel runs first, so exactly one tab is visible afterwards. ROLESKILL and BOMBSOUL
	/// are shown through their own SetShow; the other tabs activate a GameObject and then refresh
	/// its content. The refresh happens after SetActive, so the panel is active when its grid is
	/// rebuilt.
	/// </summary>
	public void SetStatus(BombSoul_state type)
	{
		DisablePanel();
		switch(type)
		{
		case BombSoul_state.KITESKILL:
			m_KiteSkillPanel.SetActive(true);
			KiteskillGrid_list.Instance.RefreshGrid();
			break;
		case BombSoul_state.ROLESKILL:
			GameUISoulSkill.Instance.SetShow(true);			//英魂
			break;
		case BombSoul_state.INJECTSOUL:
			m_InjectSoulPanel.SetActive(true);
			InjectSoulPanel.Instance.RefreshDate();
			break;
		case BombSoul_state.BOMBSOUL:
			GameUIBaohunSkill.Instance.SetShow(true);			//玉魂
			break;
		case BombSoul_state.ENCHANTING:
			m_EnchantingPanel.SetActive(true);
			UIBombSoul_Enchanting.Instance.RefreshData();
			break;
		case BombSoul_state.UPGRADE:
			m_UpgradePanel.SetActive(true);
			UIBombSoul_Upgrade.Instance.RefreshData();
			break;
		}	
	}
}
/// <summary>
/// Lists equipment of quality 5 from backpack and worn gear, and shows the chosen item's name,
/// type, score, current enchant and cost.
/// </summary>
public class UIBombSoul_Enchanting:MonoBehaviour{
	
	private static UIBombSoul_Enchanting m_Instance=null;
	public static UIBombSoul_Enchanting Instance
	{
		get{
			return m_Instance;
		}
	}
	public Enchanting_equipGrids m_EquipGrids;
	
	[HideInInspector]
	public List<UISprite> UIEnchantingSlotcheck = new List<UISprite>();
	
	
	//底部
	public UILabel m_ItemName;
	public UILabel m_ItemType;
	public UILabel m_ItemGS;
	public UILabel m_ItemNowEnchanting;
	public UILabel m_ItemCost;
	public UISprite m_Icon;
	public UISprite m_IconBackground;
	
	[HideInInspector]
	public List<string> Enchanting_pro_label=new List<string>();
	
	/// <summary>
	/// Maps item UID to item. GetEnchantingAmount rebuilds it, and slot values are looked up in it.
	/// </summary>
	public Dictionary<int, InvGameItem> Enchanting_item_list = new Dictionary<int, InvGameItem>();
	
	public int m_EnchantItemUID;
	
	void Awake()
	{
		m_Instance = this;
	}
	
	/// <summary>
	/// Clears and refills Enchanting_item_list, first from every backpack index and then from every
	/// worn equipment entry, and returns how many entries it added. Dictionary.Add throws if the
	/// same UID appears twice.
	/// </summary>
	public int GetEnchantingAmount()
	{
		int a = 0;
		Enchanting_item_list.Clear();
		for (int i=0,m=Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i<m; i++) 
		{
		     InvGameItem current = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
		     if (current != null)
		     {
		          if (current.IsEquip() && current.baseItem.quality==5)
                  {
                      Enchanting_item_list.Add(current.ItemUID, current);
                      a++;
                   }
		     }
		}
		for (int i = 0, m = Hero.MyHero.myRoleData.Equipments.Length; i < m; i++)
		{
		    InvGameItem current = Hero.MyHero.myRoleData.Equipments[i];
		    if (current != null)
		    {
		        if (current.IsEquip() && current.baseItem.quality==5)
                {
               	    Enchanting_item_list.Add(current.ItemUID, current);
				    a++;
                }
		    }     
		}
		
		return a;
	}
	
	
	public int GetEnchantingProAmount(InvGameItem item)
	{
		int a=10;
		
		for(int i=0;i<10;i++)
		{
			Enchanting_pro_label.Add("i: "+ i);
		}		
		return a;
	}
	/// <summary>
	/// True when any worn equipment entry has the same ItemUID as the item, otherwise false.
	/// </summary>
	public bool IsEquiping(InvGameItem item)
	{
        bool a = false;
        for (int i = 0, m = Hero.MyHero.myRoleData.Equipments.Length; i < m; i++)
		{
		    InvGameItem current = Hero.MyHero.myRoleData.Equipments[i];
		    if (current != null)
		    {
		        if (current.ItemUID == item.ItemUID)
                {
                    a = true;
                    return a;
                }
		    }
		}
		return false;
	}
	public void DisableEnchantingSlot()
	{
		foreach(UISprite script in UIEnchantingSlotcheck)
		{
			script.enabled = false;
		}
	}
	/// <summary>
	/// Rebuilds the grid and then selects its first child. That child's slot value is used as a key
	/// into Enchanting_item_list, so it must be a UID stored there, or the indexer throws
	/// KeyNotFoundException.
	/// </summary>
	public void RefreshData()
	{	    
		m_EquipGrids.RefreshGrid();

		if(m_EquipGrids.transform.childCount != 0)
		{
			SetDate(Enchanting_item_list[m_EquipGrids.transform.GetChild(0).GetComponent<EnchantingItemSlot>().slot]);
            //初始刷新时，默认第一个重叠标记开
            m_EquipGrids.transform.GetChild(0).GetComponent<EnchantingItemSlot>().UIcheck.enabled = true;
		}
	}
	/// <summary>
	/// Records the item's UID for later enchant actions, then fills the bottom labels. The type
	/// label is the localized string for the EItemType name.
	/// </summary>
	public void SetDate(InvGameItem item)
	{
		m_EnchantItemUID = item.ItemUID;
		
		m_ItemName.text = item.nameHtml;
		
		EItemType eit = (EItemType)item.baseItem.type;
		string type_temp = GameConfig.GetString(eit.ToString());
		m_ItemType.text = type_temp;
		
		
		if(item!=null)
		{
			m_IconBackground.color = item.ItemColor;
			m_IconBackground.enabled = true;
		}
		else
		{
			m_IconBackground.enabled = false;
		}
		
		m_Icon.atlas = item.baseItem.iconAtlas;
		m_Icon.spriteName = item.baseItem.iconName;
		m_Icon.MakePixelPerfect();
	
		//base
		if(item.baseItem.type!=11&&item.baseItem.type!=10&&item.IsEquip())
		{
			// Score text is written only for equipment whose type is neither 11 nor 10; for other
			// items the label keeps its previous text.
			int gs = item.GetEquipGS();
			string text_gs = GameConfig.GetString("TIP_EQUIPSCORE")+ "[ffff00]" + gs;
			m_ItemGS.text = text_gs;
		}	
		
		// The current enchant label is the localized name of m_EnchantID cast to EQUIP_PROPERTY,
		// prefixed with ItemTipPanel.kBlue.
		m_ItemNowEnchanting.text = ItemTipPanel.kBlue + GameConfig.GetString(((EQUIP_PROPERTY)item.m_EnchantID).ToString());
		m_ItemCost.text = GetEnchantCost();
	}
	/// <summary>
	/// Formats a fixed cost of 1000 into the localized ENCHANTINGCOST template.
	/// </summary>
	private string GetEnchantCost()
	{
		int cost = 1000;
		
		string text = string.Format(GameConfig.GetString("ENCHANTINGCOST"),cost);
			
		return text;
	}
}
/// <summary>
/// Lists items that have an entry in upgradeItemConfig and, for a picked item, shows its cost and
/// its stats next to those of the item it becomes.
/// </summary>
public class UIBombSoul_Upgrade:MonoBehaviour{
	private static UIBombSoul_Upgrade m_Instance =null;
	public static UIBombSoul_Upgrade Instance
	{
		get{
			return m_Instance;
		}
	}
	
	/// <summary>
	/// Cost factors indexed by the item's slot value, used by GetCostPrice; a slot value beyond
	/// index 10 would fall outside the array.
	/// </summary>
	private float[] m_partData = new float[]{0,2f,1f,2f,1f,1.6f,1f,0f,0f,1f,1.6f};
	
	public GameObject m_Detail;
	public GameObject m_Normal;
	public Upgrade_equipGrids m_EquipGrids;
	[HideInInspector]
	public InvGameItem m_kItem;

	public List<UISprite> UIUpgradeSlotcheck = new List<UISprite>();	
	
	public Dictionary<int, InvGameItem> Upgrade_item_list = new Dictionary<int, InvGameItem>();
	
	//底部
	public UILabel m_UpgradeCost;
	public UIEquipProperty m_AllDataOne;
	public UIEquipProperty m_AllDataTwo;

	void Awake()
	{
		m_Instance = this;
	}
	
	/// <summary>
	/// Same two-pass scan as GetEnchantingAmount, but an item qualifies when its base item uid is a
	/// key of upgradeItemConfig.m_UpgradeItemList.
	/// </summary>
	public int GetUpgradeAmount()
	{
        int amount = 0;
        Upgrade_item_list.Clear();
        for (int i = 0, m = Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i < m; i++)
        {
            InvGameItem current = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
            if (current != null)
            {
                if (upgradeItemConfig.m_UpgradeItemList.ContainsKey(current.baseItem.uid))
                {
                    Upgrade_item_list.Add(current.ItemUID, current);
                    amount++;
                }
            }
        }
        for (int i = 0, m = Hero.MyHero.myRoleData.Equipments.Length; i < m; i++)
        {
            InvGameItem current = Hero.MyHero.myRoleData.Equipments[i];
            if (current != null)
            {
                if (upgradeItemConfig.m_UpgradeItemList.ContainsKey(current.baseItem.uid))
                {
                    Upgrade_item_list.Add(current.ItemUID, current);
                    amount++;
                }
            }
        }
		return amount;
	}
	
	/// <summary>
	/// Resets the view to the list state: no check marks, detail hidden, normal shown, then the
	/// grid is rebuilt.
	/// </summary>
	public void RefreshData()
	{
		DisableUpgradeSlot();
		
		m_Detail.SetActive(false);
		m_Normal.SetActive(true);

		m_EquipGrids.RefreshGrid();
	}

	/// <summary>
	/// Switches to the detail view. The cost and both stat panels come from the same item, with the
	/// second panel showing the item returned by GetTwoItem.
	/// </summary>
	public void SetDate(InvGameItem item)
	{
        
		m_Detail.SetActive(true);
		m_Normal.SetActive(false);
		
		//底部的花费,计算公式
		m_UpgradeCost.text = string.Format(GameConfig.GetString("BOMBSOUL_UPGRADECOST"), GetCostPrice(item));
		m_AllDataOne.ShowItemDetails(item,false);
        m_AllDataTwo.ShowItemDetails(GetTwoItem(item), true);
	}
	///<summary>
	///@公式：等级*部位系数*180
	///@param item 该物品的实体
	///</summary>
	private int GetCostPrice(InvGameItem item)
	{
		int a=0;
        // Example: limitlevel 40 and slot 1 gives 40 * 2 * 180 = 14400. The product is cast to
        // int, which truncates any fraction.
        a = (int)(item.baseItem.limitlevel * m_partData[(int)item.baseItem.slot] * 180);
		return a;	
	}
	/// <summary>
	/// Looks up the target base ID for this item's base uid and wraps it in a new InvGameItem with
	/// a fresh UID. Returns null when the item database has no such base item.
	/// </summary>
	private InvGameItem GetTwoItem(InvGameItem item )
    {
        InvGameItem result = null;
        // The indexer needs the key to be present; items from Upgrade_item_list always pass the
        // same ContainsKey check.
        int temp_id = upgradeItemConfig.m_UpgradeItemList[item.baseItem.uid].m_ItemTwoUID;
        ItemBase temp_base = GameConfig.Instance.ItemDatabase.FindItemByID(temp_id);
        if (temp_base != null)
        {
            result = new InvGameItem(InvGameItem.GetItemUID(), temp_base);
        }
        else
        {
            Debug.Log("default value should be shit");
        }

        return result;
    }
	
	public void DisableUpgradeSlot()
	{
		foreach(UISprite script in UIUpgradeSlotcheck)
		{
			script.enabled = false;
		}
	}
	public bool IsEquiping(InvGameItem item)
	{
        bool a = false;
        for (int i = 0, m = Hero.MyHero.myRoleData.Equipments.Length; i < m; i++)
        {
            InvGameItem current = Hero.MyHero.myRoleData.Equipments[i];
            if (current != null)
            {
                if (current.ItemUID == item.ItemUID)
                {
                    a = true;
                    return a;
                }
            }
        }
		return false;
	}
}

/// <summary>
/// Sends pooled effect objects from a random start point to a random end point along a parabola
/// that passes through a random centre point.
/// </summary>
public class UICamSoulLearn : MonoBehaviour
{
    public GameObject m_effectListRoot;

    public Transform m_initPos;
    public Vector3 m_initPosOffset;

    public Transform m_centerPos;
    public Vector3 m_centerPosOffset;

    public Transform m_endPos;
    public Vector3 m_endPosOffset;

    public float m_effectInterval;
    public float m_effectDuration;
    public float m_effectDelay;

    /// <summary>
    /// Pool with one entry per child of m_effectListRoot, built in Start.
    /// </summary>
    SoulEffectItem[] m_effectObjs;

    /// <summary>
    /// Time gathered since the last spawn; Update subtracts one interval for each spawn.
    /// </summary>
    float timeDelta;

    /// <summary>
    /// One moving effect. IsEnd marks it as idle and free to reuse; Init starts it and Update moves
    /// it until its time runs out.
    /// </summary>
    public class SoulEffectItem
    {
        public Vector3 nInitPos;
        public Vector3 nEndPos;
        public Vector3 nCenterPos;

        public float fStartTime;
        public float fTargetTime;

        public Transform trans;

        public bool IsEnd = true;

        /// <summary>
        /// Stores the path and timing, places the transform at the start and activates it. Its
        /// transform must already be set.
        /// </summary>
        public void Init(Vector3 initPos, Vector3 endPos, Vector3 centerPos, float targetTime, float curTime)
        {
            fStartTime = curTime;
            fTargetTime = targetTime;
            IsEnd = false;

            nInitPos = initPos;
            nEndPos = endPos;
            nCenterPos = centerPos;
            trans.localPosition = initPos;
            trans.gameObject.SetActive(true);

        }

        public void Update(float curTime)
        {
            if(IsEnd)
            {
                return;
            }

            // Fraction of the trip done, e.g. start 10, duration 2, now 11 gives 0.5. At 1 or more
            // the effect hides itself and goes back to the pool.
            float fRate = (curTime - fStartTime) / fTargetTime;
            if(fRate >= 1.0f)
            {
                IsEnd = true;
                trans.gameObject.SetActive(false);
            }
            else
            {
                // x moves linearly from start to end; y comes from the parabola through the three
                // points. The centre's y is passed negated.
                float x = (nEndPos.x - nInitPos.x) * fRate + nInitPos.x;
                float y = GetCalculateY(x, nInitPos.x, nInitPos.y, nCenterPos.x, nCenterPos.y * -1.0f, nEndPos.x, nEndPos.y);

                trans.localPosition = new Vector3(x, y, 0.0f);
            }
        }

    }

    /// <summary>
    /// Lagrange form of the quadratic through (x1,y1), (x2,y2), (x3,y3). Example: points (0,0),
    /// (1,1), (2,0) at x = 0.5 give 0.75. The three x values must differ, or a denominator is zero.
    /// </summary>
    public static float GetCalculateY(float x, float x1, float y1, float x2, float y2, float x3, float y3)
    {
        return y1 * (x - x2) * (x - x3) / ((x1 - x2) * (x1 - x3))
            + y2 * (x - x1) * (x - x3) / ((x2 - x1) * (x2 - x3))
            + y3 * (x - x1) * (x - x2) / ((x3 - x1) * (x3 - x2));
    }

	// Use this for initialization
	void Start () 
    {
        // Runs once; children added to the root later are not part of the pool.
        m_effectObjs = new SoulEffectItem[m_effectListRoot.transform.GetChildCount()];
        for(int i=0; i<m_effectObjs.Length; i++)
        {
            m_effectObjs[i] = new SoulEffectItem();

            m_effectObjs[i].trans = m_effectListRoot.transform.GetChild(i);
        }
	}

    public void StartEffect()
    {
    }
    public void StopEffect()
    {
    }

    /// <summary>
    /// The anchor's local position with x and y moved at random within plus or minus the offset,
    /// e.g. x 100 with offset 20 gives a value from 80 to 120. z is kept. GetCenterPos and
    /// GetEndPos work the same way with their own anchors.
    /// </summary>
    public Vector3 GetInitPos()
    {
        return new Vector3(m_initPos.localPosition.x + Random.Range(m_initPosOffset.x * -1.0f, m_initPosOffset.x),
            m_initPos.localPosition.y + Random.Range(m_initPosOffset.y * -1.0f, m_initPosOffset.y),
            m_initPos.localPosition.z );
    }

    public Vector3 GetCenterPos()
    {
        return new Vector3(m_centerPos.localPosition.x + Random.Range(m_centerPosOffset.x * -1.0f, m_centerPosOffset.x),
            m_centerPos.localPosition.y + Random.Range(m_centerPosOffset.y * -1.0f, m_centerPosOffset.y),
            m_centerPos.localPosition.z);
    }

    public Vector3 GetEndPos()
    {
        return new Vector3(m_endPos.localPosition.x + Random.Range(m_endPosOffset.x * -1.0f, m_endPosOffset.x),
            m_endPos.localPosition.y + Random.Range(m_endPosOffset.y * -1.0f, m_endPosOffset.y),
            m_endPos.localPosition.z);
    }

	// Update is called once per frame
	void Update () 
    {
        // At most one effect starts per frame, even when more than one interval has passed.
        timeDelta += Time.deltaTime;
        if(timeDelta > m_effectInterval)
        {
            // Subtracting the interval instead of resetting to zero carries the leftover time into
            // the next wait. If the pool is empty, that spawn is skipped and the time still counts
            // as used.
            timeDelta -= m_effectInterval;
            SoulEffectItem item = GetSoulEffect();
            if(null != item)
            {
                item.Init(GetInitPos(), GetEndPos(), GetCenterPos(), m_effectDuration, Time.time);
            }
        }


        // Every pooled item is ticked with the same Time.time; idle ones return at once.
        for(int i=0; i<m_effectObjs.Length; i++)
        {
            m_effectObjs[i].Update(Time.time);
        }
	}

    /// <summary>
    /// Returns the first idle item, or null when all are in flight.
    /// </summary>
    SoulEffectItem GetSoulEffect()
    {
        for(int i=0; i<m_effectObjs.Length; i++)
        {
            if(m_effectObjs[i].IsEnd)
            {
                return m_effectObjs[i];
            }
        }

        return null;
    }

}
/// <summary>
/// Shows the whole main texture of a material through an NGUI sprite by building a one-sprite atlas
/// at runtime.
/// </summary>
public class UISoulContainer : MonoBehaviour
{
    public UISprite m_img;
    private UIAtlas m_uiAtlas;
    public Material mat;
	// Use this for initialization
	void Start ()
    {
        ImageLoad();
	}

    /// <summary>
    /// Can be called again. The atlas component is added only once, but its sprite list is cleared
    /// and refilled every time, so it always holds exactly one sprite.
    /// </summary>
    public void ImageLoad()
    {
        if (m_uiAtlas == null)
        {
            m_uiAtlas = gameObject.AddComponent<UIAtlas>();
            m_uiAtlas.spriteMaterial = mat;
        }
        
        m_uiAtlas.coordinates = UIAtlas.Coordinates.Pixels;
        UIAtlas.Sprite UISp = new UIAtlas.Sprite();
        UISp.name = m_uiAtlas.spriteMaterial.mainTexture.name;
        // In Pixels coordinates the rect covers the full texture size, from (0,0) to its width and
        // height.
        UISp.outer = UISp.inner = new Rect(0f, 0f, m_uiAtlas.spriteMaterial.mainTexture.width, m_uiAtlas.spriteMaterial.mainTexture.height);
        m_uiAtlas.spriteList.Clear();
        m_uiAtlas.spriteList.Add(UISp);

        m_img.atlas = m_uiAtlas;

		//图片名与底图图片名一致
       m_img.spriteName = m_uiAtlas.spriteMaterial.mainTexture.name;
    }
}

///<summary>
/// ** summary  : 锻造物品槽
///</summary> 
public class UpgradeItemSlot : UIItemSlot
{
	
	/// <summary>
	/// Receives the result of TryGetValue in OnClick; it is null when the slot's UID is not in the
	/// list.
	/// </summary>
	private InvGameItem item_temp;

	public int slot=0;

	public UISprite UIcheck;//重叠
	
	public UISprite UIIsBing;
	
    /// <summary>
    /// Pickup and drop always succeed, the slot type is DD_UPGRADE, the observed item is always
    /// null, and the tooltip does nothing.
    /// </summary>
    protected override bool DoPickup() { return true; }
    protected override bool DoDropdown() { return true; }
    public override bool IsCanDrop() { return true; }

    public override int GetSlotType() { return (int)DRAG_DROP_TYPE.DD_UPGRADE; }
	protected override InvGameItem observedItem
    {
        get
        {
			return null;
        }
    }
	public override void OnTooltip(bool show)
    {
    }
	/// <summary>
	/// Clears every upgrade check mark, finds the item by this slot's UID, marks this slot and
	/// shows the item's details.
	/// </summary>
	private void OnClick()
	{
        UIBombSoul_Upgrade.Instance.DisableUpgradeSlot();
		UIBombSoul_Upgrade.Instance.Upgrade_item_list.TryGetValue(slot, out item_temp);
		
		UIcheck.enabled = true;
        UIBombSoul_Upgrade.Instance.SetDate(item_temp);
	}
}

///<summary>
/// ** summary  : Upgrade_equipGrids
///</summary> 
public class Upgrade_equipGrids : MonoBehaviour {
	//模版
	public GameObject m_template;
	/// <summary>
	/// Same resize-then-fill routine as the kite skill grid, driven by GetUpgradeAmount, which also
	/// rebuilds Upgrade_item_list before it is enumerated here.
	/// </summary>
	public void RefreshGrid()
	{
	    int nChildCount = 0;//item个数差异

	    //获得item数据
        int nDataCount = UIBombSoul_Upgrade.Instance.GetUpgradeAmount();
		//获得child
		UIBombSoul_Upgrade.Instance.UIUpgradeSlotcheck.Clear();
		//获得子集数
		int child = transform.GetChildCount();
		
		//对比差异
		if(nDataCount > child)
		{
			nChildCount = nDataCount - child;	
		//添加差异
			if(nChildCount>0)
			{
				for(int i = 0;i<nChildCount;++i)
				{
					//创建子项，并设置父项
					NGUITools.AddChild(gameObject,m_template);
				}
			}
		}
		else
		{
			if(child > nDataCount)
			{
				nChildCount = child - nDataCount;	
		//移除差值
				if(nChildCount > 0)
				{
					for(int i = 0;i<nChildCount;++i)
					{
						//销毁子项
                        Object.DestroyImmediate(transform.GetChild(0).gameObject);
					}
				}
			}
		}
		
		//更新item数据
		int i0 = 0;
		// Children are filled in the dictionary's value order, one per item, with each slot
		// storing the item's UID for lookup on click.
		if(m_template != null && transform.GetChildCount()>0)
		{
			UpgradeItemSlot s_upgrade = null;

            foreach (InvGameItem iter in UIBombSoul_Upgrade.Instance.Upgrade_item_list.Values)
            {
                GameObject cow1 = transform.GetChild(i0).gameObject;
                i0++;
                s_upgrade = cow1.GetComponent<UpgradeItemSlot>();
                if (s_upgrade != null)
                {
                    UIBombSoul_Upgrade.Instance.UIUpgradeSlotcheck.Add(s_upgrade.UIcheck);
                }
                s_upgrade.slot = iter.ItemUID;
                s_upgrade.icon.atlas = iter.baseItem.iconAtlas;
                s_upgrade.icon.spriteName = iter.baseItem.iconName;
                s_upgrade.icon.MakePixelPerfect();

                //背景颜色

                s_upgrade.background.color = iter.ItemColor;
                if (iter != null)
                {
                    s_upgrade.background.enabled = true;
                }
                else
                {
                    s_upgrade.background.enabled = false;
                }

                // Worn items show "E"; the stackable branch below replaces this text with a count.
                if (UIBombSoul_Upgrade.Instance.IsEquiping(iter))
                {
                    s_upgrade.label.text = "E";
                }
                else
                {
                    s_upgrade.label.text = string.Empty;
                }

                if (s_upgrade.UIIsBing != null)
                {
                    if (iter.BindFlag == 1)
                    {
                        s_upgrade.UIIsBing.enabled = true;
                    }
                    else
                    {
                        s_upgrade.UIIsBing.enabled = false;
                    }
                }

                // A stackable item's label shows the hero's count for its base item uid, for the
                // bound or unbound variant according to BindFlag.
                if (iter.IsStackable())
                {
                    if (iter.BindFlag == 1)
                    {
                        s_upgrade.label.text = Hero.MyHero.GetBingItemCountByBaseItemUID(iter.baseItem.uid, true).ToString();
                    }
                    else
                    {
                        s_upgrade.label.text = Hero.MyHero.GetBingItemCountByBaseItemUID(iter.baseItem.uid, false).ToString();
                    }
                }
            }
		}
		// Clears all check marks, so no slot shows as selected after a refresh.
		UIBombSoul_Upgrade.Instance.DisableUpgradeSlot();
		GetComponent<UITable>().repositionNow = true;
	}
}

///<summary>
/// ** summary  : 注魂物品槽
///</summary> 
public class injectSlot : MonoBehaviour
{
    public UILabel m_Label;

	public int m_propertyID;
	
	public UISprite m_checker;

	/// <summary>
	/// Clears the other property checks, stores this slot's property ID on the panel, then switches
	/// this slot's checker sprite.
	/// </summary>
	void OnClick()
	{
		InjectSoulPanel.Instance.DisablePropertyCheck();
		InjectSoulPanel.Instance.m_propertyID = m_propertyID;
		m_checker.spriteName = "mpRoomTitle_s";
	}
}
