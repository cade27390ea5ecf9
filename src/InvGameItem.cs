/// <summary>
/// One item the player holds: a template plus what belongs to this copy.
/// </summary>
public class InvGameItem
{
    private static int mNextUID = 0;

    public int ItemUID;
    public ItemBase baseItem;
    public int CountOfStack { get; set; }
    public int EnhancedLevel;
    public int BindFlag;

    public InvGameItem(int uid, ItemBase baseItem)
    {
        this.ItemUID = uid;
        this.baseItem = baseItem;
        this.CountOfStack = 1;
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
