using System.Collections.Generic;

/// <summary>
/// The local player: role data, bag, money and talent points.
/// </summary>
public class Hero
{
    public static Hero MyHero;

    public enum E_ATTR_DATA
    {
        GOLD,
        VIPGOLD,
    }

    public delegate void OnAttrDataChanged(Hero.E_ATTR_DATA type);
    public event OnAttrDataChanged onAttrDataChanged;

    public delegate void OnHeroWarehouseChanged();
    public event OnHeroWarehouseChanged onHeroWarehouseChanged;

    public RoleDataRaw myRoleData = new RoleDataRaw();
    public Backpack HeroBackpack = new Backpack();
    public Warehouse mHeroWarehouse = new Warehouse();
    /// <summary>
    /// The talents the hero has learnt, by talent; 31 raises the sell price, in percent.
    /// </summary>
    public int[] TalentValue = new int[32];
    private int mCurIndexOfBagForWarehouse;
    public List<string> Friends = new List<string>();
    public List<string> FriendNotifications = new List<string>();
    /// <summary>
    /// The tasks the hero knows, by id, in the order the server gave them.
    /// </summary>
    public Dictionary<int, TASK_STATUS> TaskStates = new Dictionary<int, TASK_STATUS>();
    /// <summary>
    /// The stories unlocked: those of uid up to this.
    /// </summary>
    public int StoryProgress;
    /// <summary>
    /// The ids of the tasks the hero has completed.
    /// </summary>
    public List<int> m_CompleteTask = new List<int>();
    /// <summary>
    /// The role slots of the account the hero may fill.
    /// </summary>
    public int MaxCountOfAvailableSlot;
    /// <summary>
    /// The hero's object in the level.
    /// </summary>
    public UnityEngine.GameObject heroObj;
    public bool m_bLevelFinish;
    public int m_tryAuctionItemAmont;
    private InvGameItem mTryAuctionItem;
    public int RemainTalentPoint;
    public int VipLevel;
    public string HeroName;
    /// <summary>
    /// The lottery progress of each box; at 100 its big prize can be drawn.
    /// </summary>
    public int SearchingTroughCopper;
    public int SearchingTroughSilver;
    public int SearchingTroughGold;
    /// <summary>
    /// The guild skills the hero has, by id, at their levels.
    /// </summary>
    public Dictionary<int, int> GuildSkillLevels = new Dictionary<int, int>();
    /// <summary>
    /// The map the hero is on.
    /// </summary>
    public int SceneMapId;
    private int mVipGold;

    /// <summary>
    /// The warehouse page shown; a change redraws the warehouse.
    /// </summary>
    public int CurIndexOfBagForWarehouse
    {
        get { return mCurIndexOfBagForWarehouse; }
        set
        {
            mCurIndexOfBagForWarehouse = value;
            BoardCastWarehouseChanged();
        }
    }

    /// <summary>
    /// The models the hero is dressed in: each worn item's template, 0 where nothing is worn.
    /// </summary>
    public int[] DressingModels
    {
        get { return System.Array.ConvertAll(myRoleData.Equipments, item => item == null ? 0 : item.baseItem.uid); }
    }

    public void BoardCastWarehouseChanged()
    {
        if (onHeroWarehouseChanged != null)
        {
            onHeroWarehouseChanged();
        }
    }

    /// <summary>
    /// Sells count of the item to the shop; the server pays for it.
    /// </summary>
    public void SellItem(InvGameItem item, int count)
    {
        Game.Instance.RequestBagOp(Game.OP_SELL, item.ItemUID, count);
        item.CountOfStack -= count;
        if (item.CountOfStack <= 0)
        {
            HeroBackpack.RemoveItem(item.ItemUID);
        }
    }

    public void ThrowItem(InvGameItem item)
    {
        Game.Instance.RequestBagOp(Game.OP_THROW, item.ItemUID, item.CountOfStack);
        HeroBackpack.RemoveItem(item.ItemUID);
    }

    /// <summary>
    /// Wears the bag's item on the part; what was worn there takes its cell in the bag.
    /// </summary>
    public void EquipItem(InvGameItem item, EQUIP_PART part)
    {
        Game.Instance.RequestBagOp(Game.OP_EQUIP, item.ItemUID, (int)part);
        InvGameItem worn = myRoleData.Equipments[(int)part];
        HeroBackpack.ReplaceItem(item, worn);
        myRoleData.Equipments[(int)part] = item;
    }

    public void SortBackpack()
    {
        Game.Instance.RequestBagOp(Game.OP_SORT, 0, 0);
        HeroBackpack.Sort();
    }

    public void SortWarehouse()
    {
        Game.Instance.RequestBagOp(Game.OP_SORT, 1, 0);
        mHeroWarehouse.Sort();
        BoardCastWarehouseChanged();
    }

    /// <summary>
    /// The map the hero is on, from the Scene table; null off the table.
    /// </summary>
    public SceneInfo CurrentScene
    {
        get { return GameConfig.Instance.SceneInfoConfigs.FindSceneInfo(SceneMapId); }
    }

    /// <summary>
    /// The type of the map the hero is on; 0 off the table.
    /// </summary>
    public int GetGameMapType()
    {
        return CurrentScene != null ? CurrentScene.m_MapType : 0;
    }

    public void SetLevelFinish()
    {
        m_bLevelFinish = true;
    }

    public PlayerController heroController
    {
        get { return heroObj.GetComponent<PlayerController>(); }
    }

    public int GetFriendNtfCount()
    {
        return FriendNotifications.Count;
    }

    public bool GetStoryAvailable(int storyID)
    {
        return storyID <= StoryProgress;
    }

    /// <summary>
    /// The item the hero is putting up for auction; null when none.
    /// </summary>
    public InvGameItem GetTryAuctionItem()
    {
        return mTryAuctionItem;
    }

    /// <summary>
    /// Puts the bag's item (or nothing) up for auction and gives back the one that was there.
    /// </summary>
    public InvGameItem ReplaceAuctionItem(InvGameItem item)
    {
        if (item != null)
        {
            HeroBackpack.RemoveItem(item.ItemUID);
        }
        InvGameItem old = mTryAuctionItem;
        mTryAuctionItem = item;
        return old;
    }

    public int RoleType
    {
        get { return myRoleData.RoleType; }
    }

    public int Sex
    {
        get { return myRoleData.Sex; }
    }

    public int Gold
    {
        get { return myRoleData.Gold; }
        set
        {
            myRoleData.Gold = value;
            RaiseAttrDataChanged(E_ATTR_DATA.GOLD);
        }
    }

    /// <summary>
    /// Diamonds, bought with money through the server.
    /// </summary>
    public int VipGold
    {
        get { return mVipGold; }
        set
        {
            mVipGold = value;
            RaiseAttrDataChanged(E_ATTR_DATA.VIPGOLD);
        }
    }

    public void AddGold(int nGold)
    {
        Gold += nGold;
    }

    /// <summary>
    /// Puts the item into the bag; false when it does not fit.
    /// </summary>
    public bool PickupDropItem(InvGameItem item, bool bMerge)
    {
        return HeroBackpack.AddItem(item, bMerge);
    }

    /// <summary>
    /// Whether the hero's class is in the class mask, where class n is bit n-1.
    /// </summary>
    public bool TestRoleLimit(int limitrole)
    {
        return (limitrole & (1 << (myRoleData.RoleType - 1))) != 0;
    }

    /// <summary>
    /// The value raised by a rule given in percent.
    /// </summary>
    public static int WaterRule(int value, int rule)
    {
        return value * (100 + rule) / 100;
    }

    public static float WaterRule(float value, int rule)
    {
        return value * (100 + rule) / 100f;
    }

    /// <summary>
    /// What the hero's guild skill gives, from the GuildSkill table at the level the hero has it; 0
    /// for a skill the hero lacks.
    /// </summary>
    public int GetGuildSkillValue(int skillID)
    {
        int level;
        if (!GuildSkillLevels.TryGetValue(skillID, out level))
        {
            return 0;
        }
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/GuildSkill"))
        {
            if (int.Parse(row["id"]) == skillID && int.Parse(row["level"]) == level)
            {
                return int.Parse(row["value"]);
            }
        }
        return 0;
    }

    /// <summary>
    /// A property value as shown: values are kept in tenths.
    /// </summary>
    public static int WaterRuleShowDigital(int value)
    {
        return value / 10;
    }

    /// <summary>
    /// How many pieces of the suit the hero wears.
    /// </summary>
    public int GetSuitEquipedCount(int suitID)
    {
        int count = 0;
        foreach (InvGameItem item in myRoleData.Equipments)
        {
            if (item != null && SuitManager.GetEquipSuit(item.baseItem.uid) == suitID)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// How many of the template the bag holds.
    /// </summary>
    public int GetItemCountByBaseItemUID(int baseItemID)
    {
        return HeroBackpack.GetItemAmount(baseItemID);
    }

    /// <summary>
    /// How many of the template the bag holds, bound or not.
    /// </summary>
    public int GetBingItemCountByBaseItemUID(int baseItemID, bool bBind)
    {
        int count = 0;
        for (int i = 0; i < HeroBackpack.MaxCountOfBackpack; i++)
        {
            InvGameItem item = HeroBackpack.GetItemByIndex(i);
            if (item != null && item.baseItem.uid == baseItemID && (item.BindFlag == 1) == bBind)
            {
                count += item.CountOfStack;
            }
        }
        return count;
    }

    public bool HasEquippedByType(int baseItemID)
    {
        foreach (InvGameItem item in myRoleData.Equipments)
        {
            if (item != null && item.baseItem.uid == baseItemID)
            {
                return true;
            }
        }
        return false;
    }

    private void RaiseAttrDataChanged(E_ATTR_DATA type)
    {
        if (onAttrDataChanged != null)
        {
            onAttrDataChanged(type);
        }
    }
}
