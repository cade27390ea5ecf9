using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One item the player holds: a template plus what belongs to this copy. Attack, defence and the
/// properties come with the item from the server; one made on this side has none of them.
/// </summary>
public class InvGameItem
{
    private static int mNextUID = 0;

    public int ItemUID;
    public ItemBase baseItem;
    public int CountOfStack { get; set; }
    public int EnhancedLevel;
    public int BindFlag;
    public int ItemQuality;
    public int ItemInternalLevel;
    /// <summary>
    /// The item's level, under the name the shop and the wash price use.
    /// </summary>
    public int ItemLevel
    {
        get { return ItemInternalLevel; }
        set { ItemInternalLevel = value; }
    }
    public int Atkvalue;
    public int DefValue;
    public int CurDurability;
    public int IsIdentify;
    public int m_ESoulTimes;
    public int m_ESoulFail;
    /// <summary>
    /// The property the item is enchanted with.
    /// </summary>
    public int m_EnchantID;
    /// <summary>
    /// As a good of the exchange shop: its id there and its price in tickets.
    /// </summary>
    public int ShopGoodID { get; set; }
    public int ShopExchangePrice { get; set; }
    /// <summary>
    /// Per hole: 0 not punched, 1 punched and empty, else the base id of the gem set in it.
    /// </summary>
    public int[] m_HoleData = new int[4];
    /// <summary>
    /// Property id to value, in tenths; -1 is a value not yet known.
    /// </summary>
    public Dictionary<int, int> EquipProperty = new Dictionary<int, int>();
    /// <summary>
    /// Property id to the soul level it has been raised to.
    /// </summary>
    public Dictionary<int, int> SoulData = new Dictionary<int, int>();
    /// <summary>
    /// The properties that identifying shows.
    /// </summary>
    public Dictionary<int, int> HideEquipProperty = new Dictionary<int, int>();
    /// <summary>
    /// Identified property id to the DropRule id that rates it in stars; 0 for none.
    /// </summary>
    public Dictionary<int, int> identify_star = new Dictionary<int, int>();

    public InvGameItem(int uid, ItemBase baseItem)
    {
        this.ItemUID = uid;
        this.baseItem = baseItem;
        this.CountOfStack = 1;
        if (baseItem != null)
        {
            ItemQuality = baseItem.quality;
            ItemInternalLevel = baseItem.limitlevel;
            CurDurability = baseItem.durabilityValue;
        }
    }

    /// <summary>
    /// The name in the colour of the item's quality, as NGUI markup.
    /// </summary>
    public string nameHtml
    {
        get { return Tools.GetColorReturnString(ItemQuality) + baseItem.name; }
    }

    public Color ItemColor
    {
        get { return Tools.GetColorByQuality(ItemQuality); }
    }

    /// <summary>
    /// The durability left and the most the item has, as shown.
    /// </summary>
    public int ShowDurability
    {
        get { return CurDurability; }
    }

    public int ShowMaxDurability
    {
        get { return baseItem.durabilityValue; }
    }

    /// <summary>
    /// A bag of gold, item type 101.
    /// </summary>
    public bool IsBagOfGold()
    {
        return baseItem.type == 101;
    }

    public string name
    {
        get { return baseItem.name; }
    }

    /// <summary>
    /// Potions are used.
    /// </summary>
    public bool IsUseable()
    {
        return baseItem.type == (int)EItemType.POTION;
    }

    /// <summary>
    /// The item's type, as the ItemBase table gives it.
    /// </summary>
    public int GetItemType()
    {
        return baseItem.type;
    }

    public int SellPrice
    {
        get { return baseItem.sellPrice; }
    }

    /// <summary>
    /// Worn items are the types up to WING3.
    /// </summary>
    public bool IsEquip()
    {
        return baseItem.type <= (int)EItemType.WING3;
    }

    /// <summary>
    /// The gear score: attack, defence and every known property value added up.
    /// </summary>
    public int GetEquipGS()
    {
        int gs = Atkvalue + DefValue;
        foreach (int value in EquipProperty.Values)
        {
            if (value > 0)
            {
                gs += value;
            }
        }
        return gs;
    }

    /// <summary>
    /// A fresh id for an item made on this side.
    /// </summary>
    public static int GetItemUID()
    {
        return ++mNextUID;
    }

    /// <summary>
    /// A single item of the template, or null when the item table has no such id.
    /// </summary>
    public static InvGameItem createNewItem(int baseID, int enhancedLevel, bool bind)
    {
        ItemBase itemBase = GameConfig.Instance.ItemDatabase.FindItemByID(baseID);
        if (itemBase == null)
        {
            return null;
        }
        InvGameItem item = new InvGameItem(GetItemUID(), itemBase);
        item.EnhancedLevel = enhancedLevel;
        item.BindFlag = bind ? 1 : 0;
        return item;
    }

    public bool IsStackable()
    {
        return baseItem != null && baseItem.maxOfStack > 1;
    }

    /// <summary>
    /// Room left on this stack.
    /// </summary>
    public int LeftCountOfStack
    {
        get { return baseItem == null ? 0 : baseItem.maxOfStack - CountOfStack; }
    }
}
