/*
 * Computes the costs, chip counts and eligibility checks behind the blacksmith screen's repair,
 * disassembly, chip combine and chip upgrade tabs, and fills the item dictionaries that UIFixPanel
 * holds. Each Calcul_* method clears one of UIFixPanel's lists, scans the hero's backpack (and,
 * for repair, the equipped items), and returns how many entries it added. The grid scripts use
 * that count to size their rows. Each Check* method compares a chip count from a GetNeedChipNum*
 * method, and a price from the matching Get*Price method, against the backpack amount and the
 * hero's currency. All members read live hero state through Hero.MyHero, and other scripts reach
 * this component through the static Instance that Awake sets.
 */
using UnityEngine;

public class UIFixCalculate : MonoBehaviour {
	
	/// <summary>
	/// Holds the last component whose Awake ran and stays null until then, so anything reading
	/// Instance must run after this object is awake.
	/// </summary>
	public static UIFixCalculate mInstance = null;
	
	/// <summary>
	/// Per-quality multiplier for GetEquipChipCombinePrice, indexed by ItemQuality, so the quality
	/// must be 0 to 5 or the lookup throws.
	/// </summary>
	private static int[] COST_QUALITY_MODULUS = new int[]{ 1, 2, 4, 6, 8, 10 };
	
	public static UIFixCalculate Instance
	{
		get{
			
			return mInstance;
		}
	}
	
	void Awake()
	{
		
		mInstance = this;
	}
	
	/// <summary>
	/// Repair multiplier indexed by the slot value cast to int, so slot values must be 0 to 10.
	/// Slots 0, 7 and 8 map to 0, which makes the computed repair cost 0 and therefore the floored
	/// minimum of 1.
	/// </summary>
	public float[] slotRepairFactor = new float[] {0, 2, 1, 1.5f, 1, 1.2f, 1, 0, 0, 1, 1};
	
	/// <summary>
	/// Repair multiplier indexed by ItemQuality 0 to 5. It holds the same values as
	/// COST_QUALITY_MODULUS.
	/// </summary>
	public float[] qualityRepairFactor = new float[] {1, 2, 4, 6, 8, 10 };
	
	//检查合成按钮
	public bool CheckCombineBtn(InvGameItem item)
	{
		// The backpack amount is looked up by the base item uid, not by this instance's ItemUID.
		int bagAmount = Hero.MyHero.HeroBackpack.GetItemAmount(item.baseItem.uid);
		int needAmount = UIFixCalculate.Instance.GetNeedChipNum(item);
		if(bagAmount < needAmount) return false;
		// Type 102 is paid in Gold, and types 114 and 115 are paid in VipGold. Any other type
		// passes on chip count alone.
		if(item.GetItemType() == 102)
		{
			if(Hero.MyHero.myRoleData.Gold < GetEquipChipCombinePrice(item)) return false;
		}
		else if (item.GetItemType() == 114 || item.GetItemType() == 115)
		{
			if(Hero.MyHero.VipGold < GetWingChipCombinePrice(item)) return false;
		}
		
		return true;
	}
	
	//检查品质提升按钮
	public bool CheckQupdateBtn(InvGameItem item)
	{
		bool isCanUpdate = false;
		int bagAmount = Hero.MyHero.HeroBackpack.GetItemAmount(item.baseItem.uid);
		int needAmount = UIFixCalculate.Instance.GetNeedChipNumQ(item);
		// Both Gold and the chip count must suffice. A missing config entry makes the needed count
		// 0, so Gold alone then decides.
		if(Hero.MyHero.myRoleData.Gold >= GetChipQupdatePrice(item) && bagAmount >= needAmount)
		{
			isCanUpdate = true;
		}
		else
		{
			isCanUpdate = false;
		}
		return isCanUpdate;
	}
	
	//检查等级提升按钮
	public bool CheckLupdateBtn(InvGameItem item)
	{
		bool isCanUpdate = false;
		int bagAmount = Hero.MyHero.HeroBackpack.GetItemAmount(item.baseItem.uid);
		int needAmount = UIFixCalculate.Instance.GetNeedChipNumL(item);
		// Same rule as the quality check, but with the level-up chip count and the level-up price.
		if(Hero.MyHero.myRoleData.Gold >= GetChipLupdatePrice(item) && bagAmount >= needAmount)
		{
			isCanUpdate = true;
		}
		else
		{
			isCanUpdate = false;
		}
		return isCanUpdate;
	}
	
	//检查能否修理一个装备
	public bool CheckOneFix(InvGameItem item)
	{
		bool CanFix = false;
		// An item counts as fixable only when its shown durability differs from its shown maximum,
		// that maximum is nonzero, and myRoleData.Gold covers this item's price.
		if(item.ShowDurability != item.ShowMaxDurability && item.ShowMaxDurability != 0 && Hero.MyHero.myRoleData.Gold >= GetFixOnePrice(item))
		{
			CanFix = true;
		}
		else
		{
			CanFix = false;
		}
		return CanFix;
	}
	
	//获取修理全部的花费
	public int GetFixAllPrice()
	{
		// Sums only equipped items, never backpack ones, and skips null equipment slots. It uses
		// the same damaged-and-has-durability filter as CheckOneFix.
		int price = 0;
		InvGameItem[] item = Hero.MyHero.myRoleData.Equipments;
		for(int i = 0,count = item.Length; i < count;i++)
		{
			InvGameItem it = item[i];
			if(it != null && it.ShowDurability != it.ShowMaxDurability && it.ShowMaxDurability != 0)
			{
				price += GetFixOnePrice(it);
			}
		}
		return price;
	}
	
	public int GetFixOnePrice(InvGameItem item)
	{
		// Base cost is 30 × internal level × quality factor × slot factor, scaled by the fraction
		// of durability missing. Example: level 2, quality 1 (factor 2) and slot 1 (factor 2) give
		// 240. At 50 of 100 durability that becomes 120, and a VIP value of 10 then takes off 12.
		float needmoney = 30 * item.ItemInternalLevel * qualityRepairFactor[item.ItemQuality] * slotRepairFactor[(int)item.baseItem.slot];
		needmoney = needmoney * ( 1 - (float)item.CurDurability/(float)item.baseItem.durabilityValue);
		int iVipLevel = 0;
		float AddMoney = 0f;
		if (GameConfig.Instance.VipConfiger.GetVipPow(Hero.MyHero.VipLevel, EVipPowType.EVPT_FIXPRICE, out iVipLevel))
        {
			// The VIP power value is read as a percentage taken off the base cost.
			AddMoney = needmoney * iVipLevel / 100f;
		}
		// waterRuleMoney is how far WaterRule moves the cost, given the value from
		// GetGuildSkillValue(12). Because it is subtracted, any rise WaterRule produces lowers the
		// final cost by the same amount.
		float waterRuleMoney = Hero.WaterRule(needmoney,Hero.MyHero.GetGuildSkillValue(12))-needmoney;
		// The cast truncates toward zero, and any result of zero or less becomes 1, so a repair
		// never prices at 0.
		int nMoney = (int)(needmoney - AddMoney - waterRuleMoney);
		if (nMoney <= 0)
			nMoney = 1;
		return nMoney;
	}
	
	//计算装备修理所要显示的物品的数量
	public int Calcul_Fix_ItemAmount()
	{
		int numOfBag = 0;
		// Rebuilds Fix_item_list from scratch, keyed by ItemUID, adding backpack items first and
		// then equipped ones. Dictionary.Add throws on a repeated key, so an ItemUID must not
		// appear in both sources. Unlike CheckOneFix, this filter compares CurDurability with the
		// base durabilityValue.
		UIFixPanel.Instance.Fix_item_list.Clear();
		for(int i = 0,count = Hero.MyHero.HeroBackpack.MaxCountOfBackpack;i < count;i ++)
		{
			InvGameItem backItem = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
			if(backItem != null)
			{
				if(backItem.baseItem.durabilityValue != 0 && backItem.CurDurability != backItem.baseItem.durabilityValue)
				{
					UIFixPanel.Instance.Fix_item_list.Add(backItem.ItemUID,backItem);
					numOfBag ++;
				}
			}
		}

        for (int i = 0, count = Hero.MyHero.myRoleData.Equipments.Length; i < count; i++)
        {
			InvGameItem equipItem = Hero.MyHero.myRoleData.Equipments[i];
			if(equipItem != null)
			{
				if(equipItem.baseItem.durabilityValue != 0 && equipItem.CurDurability != equipItem.baseItem.durabilityValue)
				{
					UIFixPanel.Instance.Fix_item_list.Add(equipItem.ItemUID,equipItem);
					numOfBag ++;
				}
			}
		}
		return numOfBag;
	}
	
	/// <summary>
	/// Matches by ItemUID against the equipment array, skips null slots, and returns at the first
	/// hit.
	/// </summary>
	public bool IsEquiping(InvGameItem item)
	{
		bool isequiping = false;
		for (int i = 0, count = Hero.MyHero.myRoleData.Equipments.Length; i < count; i++)
        {
			InvGameItem it = Hero.MyHero.myRoleData.Equipments[i];
			if(it != null && it.ItemUID == item.ItemUID)
			{
				isequiping = true;
				return isequiping;
			}
		}
		return isequiping;
	}
	
	//计算装备分解所要显示的物品的数量
	public int Calcul_Dispart_ItemAmount()
	{
		int numOfBag = 0;
		// Lists only backpack items with a type below 14, excluding wing and fashion slots.
		// Equipped items are never offered for disassembly.
		UIFixPanel.Instance.Dispart_item_list.Clear();
		for(int i = 0,count = Hero.MyHero.HeroBackpack.MaxCountOfBackpack;i < count;i ++)
		{
			InvGameItem backItem = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
			if(backItem != null)
			{
				if(backItem.GetItemType() < 14 && backItem.baseItem.slot != EQUIP_PART.EPART_WING && backItem.baseItem.slot != EQUIP_PART.EPART_FASHION)
				{
					UIFixPanel.Instance.Dispart_item_list.Add(backItem.ItemUID,backItem);
					numOfBag ++;
				}
			}
		}
		return numOfBag;
	}
	
	//计算装备合成所要显示的物品的数量
	public int Calcul_Combine_ItemAmount()
	{
		int numOfBag = 0;
		UIFixPanel.Instance.Combine_item_list.Clear();
		for(int i = 0,count = Hero.MyHero.HeroBackpack.MaxCountOfBackpack;i < count;i ++)
		{
			InvGameItem backItem = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
			if(backItem != null)
			{
				if(backItem.IsStackable())
				{
					if(backItem.GetItemType() == 102 
						|| backItem.GetItemType() == 114 
						|| backItem.GetItemType() == 115)
					{
						// Keeps only the first stack found for each base uid, so the list shows
						// one row per chip kind however many stacks exist. The Count check only
						// skips the scan when the list is empty.
						if(UIFixPanel.Instance.Combine_item_list.Count > 0)
						{
							bool exist = false;
							foreach(InvGameItem it in UIFixPanel.Instance.Combine_item_list.Values)
							{
								if(it.baseItem.uid == backItem.baseItem.uid)
								{
									exist = true;
									break;
								}
							}
							if(!exist)
							{
								UIFixPanel.Instance.Combine_item_list.Add(backItem.ItemUID,backItem);
								numOfBag ++;
							}
						}
						else
						{
							UIFixPanel.Instance.Combine_item_list.Add(backItem.ItemUID,backItem);
							numOfBag ++;
						}
					}
				}
			}
		}
		return numOfBag;
	}
	
	//计算装备品质提升所要显示的物品的数量
	public int Calcul_Qupdate_ItemAmount()
	{
		int numOfBag = 0;
		UIFixPanel.Instance.Qupdate_item_list.Clear();
		for(int i = 0,count = Hero.MyHero.HeroBackpack.MaxCountOfBackpack;i < count;i ++)
		{
			InvGameItem backItem = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
			if(backItem != null)
			{
				if(backItem.IsStackable())
				{
					// Qualities 0 to 2 only, which matches the three entries in QupdateNum's table
					// used when pricing the upgrade.
					if(backItem.ItemQuality == 0 || backItem.ItemQuality == 1 || backItem.ItemQuality == 2)
					{
						if(backItem.GetItemType() == 102) 
						{
							if(UIFixPanel.Instance.Qupdate_item_list.Count > 0)
							{
								bool exist = false;
								foreach(InvGameItem it in UIFixPanel.Instance.Qupdate_item_list.Values)
								{
									if(it.baseItem.uid == backItem.baseItem.uid)
									{
										exist = true;
										break;
									}
								}
								if(!exist)
								{
									UIFixPanel.Instance.Qupdate_item_list.Add(backItem.ItemUID,backItem);
									numOfBag ++;
								}
							}
							else
							{
								UIFixPanel.Instance.Qupdate_item_list.Add(backItem.ItemUID,backItem);
								numOfBag ++;
							}
						}
					}
				}
			}
		}
		return numOfBag;
	}
	
	//计算装备等级提升所要显示的物品的数量
	public int Calcul_Lupdate_ItemAmount()
	{
		int numOfBag = 0;
		UIFixPanel.Instance.Lupdate_item_list.Clear();
		for(int i = 0,count = Hero.MyHero.HeroBackpack.MaxCountOfBackpack;i < count;i ++)
		{
			InvGameItem backItem = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
			if(backItem != null)
			{
				if(backItem.IsStackable())
				{
					// Takes type 102 chips with limitlevel 0 to 5, removing duplicates by base uid
					// as in the combine list.
					if(backItem.baseItem.limitlevel <=5 && backItem.baseItem.limitlevel >= 0 && backItem.GetItemType() == 102)
					{
						if(UIFixPanel.Instance.Lupdate_item_list.Count > 0)
						{
							bool exist = false;
							foreach(InvGameItem it in UIFixPanel.Instance.Lupdate_item_list.Values)
							{
								if(it.baseItem.uid == backItem.baseItem.uid)
								{
									exist = true;
									break;
								}
							}
							if(!exist)
							{
								UIFixPanel.Instance.Lupdate_item_list.Add(backItem.ItemUID,backItem);
								numOfBag ++;
							}
						}
						else
						{
							UIFixPanel.Instance.Lupdate_item_list.Add(backItem.ItemUID,backItem);
							numOfBag ++;
						}
					}
				}
			}
		}
		return numOfBag;
	}
	
	public int GetEquippart_CurNum(InvGameItem item)
	{
		return 0;
	}
	
	//获取合成所需道具的数量
	public int GetNeedChipNum(InvGameItem item)
	{
		// Any quality outside 0 to 5 returns 0, which makes CheckCombineBtn's chip-count check
		// always pass.
		int num = 0;
		if(item.ItemQuality == 0)
		{
			num = 5;
		}
		if(item.ItemQuality == 1)
		{
			num = 10;
		}
		if(item.ItemQuality == 2)
		{
			num = 10;
		}
		if(item.ItemQuality == 3)
		{
			num = 15;
		}
		if(item.ItemQuality == 4)
		{
			num = 20;
		}
		if(item.ItemQuality == 5)
		{
			num = 30;
		}
		return num;
	}
	
	//获取等级提升所需道具的数量
	public int GetNeedChipNumL(InvGameItem item)
	{
		int num = 0;
		// Reads LevelUpNum from the chip config by base uid. When the entry is missing, it logs
		// and returns 0.
		if(EquipChipConfig.m_equipchip_list.ContainsKey(item.baseItem.uid))
		{
			num = EquipChipConfig.m_equipchip_list[item.baseItem.uid].LevelUpNum;
		}
		else
		{
			Debug.Log("equipchip_config is written wrong!");
		}
		
		return num;
	}
	
	//获取品质提升所需道具的数量
	public int GetNeedChipNumQ(InvGameItem item)
	{
		int num = 0;
		// Reads QualityUpNum the same way as GetNeedChipNumL, returning 0 when the entry is
		// missing.
		if(EquipChipConfig.m_equipchip_list.ContainsKey(item.baseItem.uid))
		{
			num = EquipChipConfig.m_equipchip_list[item.baseItem.uid].QualityUpNum;
		}
		else
		{
			Debug.Log("equipchip_config is written wrong!");
		}
		
		return num;
	}
	
	public int QupdateNum(InvGameItem item)
	{
		// Indexed by ItemQuality, so only qualities 0 to 2 are valid. Higher values throw
		// IndexOutOfRangeException.
		int[] num = {2,4,6};
		return num[item.ItemQuality];
	}
	
	public int LupdateNum(InvGameItem item)
	{
		// Same values as qualityRepairFactor, valid for qualities 0 to 5.
		int[] num = {1,2,4,6,8,10};
		return num[item.ItemQuality];
	}
	
	//装备合成的花费
	public int GetEquipChipCombinePrice(InvGameItem item)
	{
		// Example: limitlevel 2 and quality 1 give 2000 + 2000 × 3 × 2 = 14000.
		int price = 2000 + 2000 * (item.baseItem.limitlevel + 1) * COST_QUALITY_MODULUS[item.ItemQuality];
		return price;
	}
	
	//翅膀和时装合成的花费
	public int GetWingChipCombinePrice(InvGameItem item)
	{
		// Qualities other than 2, 3 and 4 return 0, so CheckCombineBtn's VipGold check then
		// passes.
		int price = 0;
		if (item.ItemQuality == 2)
			price = 200;
		else if (item.ItemQuality == 3)
			price = 500;
		else if (item.ItemQuality == 4)
			price = 1000;
		return price;
	}
	
	//品质提升的花费
	public int GetChipQupdatePrice(InvGameItem item)
	{
		// Example: quality 1 (table value 4) and limitlevel 2 give 200 + 100 × 4 × 3 = 1400.
		int price = 200 + 100 * QupdateNum(item) * (item.baseItem.limitlevel + 1);
		return price;
	}
	
	//等级提升的花费
	public int GetChipLupdatePrice(InvGameItem item)
	{
		// Adds one more to limitlevel than the quality formula does. Example: quality 1 (table
		// value 2) and limitlevel 2 give 200 + 100 × 2 × 4 = 1000.
		int price = 200 + 100 * LupdateNum(item) * (item.baseItem.limitlevel + 1 + 1);
		return price;
	}
	
	public string GetCombineEquipLV(InvGameItem item)
	{
		// A limitlevel of n maps to the band 10n to 10n+9, except that 0 gives 1-9. Values outside
		// 0 to 9 return an empty string.
		string str = string.Empty;
		if(item.baseItem.limitlevel == 0)
		{
			str = "1-9";
		}
		if(item.baseItem.limitlevel == 1)
		{
			str = "10-19";
		}
		if(item.baseItem.limitlevel == 2)
		{
			str = "20-29";
		}
		if(item.baseItem.limitlevel == 3)
		{
			str = "30-39";
		}
		if(item.baseItem.limitlevel == 4)
		{
			str = "40-49";
		}
		if(item.baseItem.limitlevel == 5)
		{
			str = "50-59";
		}
		if(item.baseItem.limitlevel == 6)
		{
			str = "60-69";
		}
		if(item.baseItem.limitlevel == 7)
		{
			str = "70-79";
		}
		if(item.baseItem.limitlevel == 8)
		{
			str = "80-89";
		}
		if(item.baseItem.limitlevel == 9)
		{
			str = "90-99";
		}
		return str;
	}
	
	public string GetEquipchipQ(InvGameItem item)
	{
		string str = string.Empty;
		if(EquipChipConfig.m_equipchip_list.ContainsKey(item.baseItem.uid))
		{
			// Resolves the NextQuality id from the chip config to an item name. It returns empty
			// when either the config entry or the item is missing.
			ItemBase base_item = GameConfig.Instance.ItemDatabase.FindItemByID(EquipChipConfig.m_equipchip_list[item.baseItem.uid].NextQuality);
			if(base_item != null)
				str = base_item.name;
		}
		else
		{
			Debug.Log("equipchip_config is written wrong!");
		}
		return str;
	}
	
	public string GetEquipchipL(InvGameItem item)
	{
		string str = string.Empty;
		if(EquipChipConfig.m_equipchip_list.ContainsKey(item.baseItem.uid))
		{
			// Same lookup as GetEquipchipQ, but follows NextLevel instead.
			ItemBase base_item = GameConfig.Instance.ItemDatabase.FindItemByID(EquipChipConfig.m_equipchip_list[item.baseItem.uid].NextLevel);
			if(base_item != null)
				str = base_item.name;
		}
		else
		{
			Debug.Log("equipchip_config is written wrong!");
		}
		return str;
	}
	
	public string GetCombineQuality(InvGameItem item)
	{
		// Maps ItemQuality 0 to 5 to a localized label, and returns empty for any other value.
		string str = string.Empty;
		if(item.ItemQuality == 0)
		{
			str = GameConfig.GetString("LBL_QUALITY_WHITE");
		}
		if(item.ItemQuality == 1)
		{
			str = GameConfig.GetString("LBL_QUALITY_BLUE");
		}
		if(item.ItemQuality == 2)
		{
			str = GameConfig.GetString("LBL_QUALITY_YELLOW");
		}
		if(item.ItemQuality == 3)
		{
			str = GameConfig.GetString("LBL_QUALITY_VIOLET");
		}
		if(item.ItemQuality == 4)
		{
			str = GameConfig.GetString("LBL_QUALITY_ORANGE");
		}
		if(item.ItemQuality == 5)
		{
			str = GameConfig.GetString("LBL_QUALITY_GREEN");
		}
		return str;
	}
}
