/// <summary>
/// The hero's bag: a fixed number of cells, each empty or holding one stack.
/// </summary>
public class Backpack
{
    public int MaxCountOfBackpack = 30;
    private InvGameItem[] mItems;

    public Backpack()
    {
        mItems = new InvGameItem[MaxCountOfBackpack];
    }

    /// <summary>
    /// Per cell, the id of the item in it; 0 for an empty cell.
    /// </summary>
    public int[] positionInfos
    {
        get { return System.Array.ConvertAll(mItems, item => item == null ? 0 : item.ItemUID); }
    }

    /// <summary>
    /// Null for an empty cell.
    /// </summary>
    public InvGameItem GetItemByIndex(int index)
    {
        return mItems[index];
    }

    /// <summary>
    /// With bMerge the item first tops up stacks of the same template and binding; what is left takes the first
    /// empty cell. False when the bag has no room for the rest.
    /// </summary>
    public bool AddItem(InvGameItem item, bool bMerge)
    {
        if (bMerge && item.IsStackable())
        {
            for (int i = 0; i < mItems.Length && item.CountOfStack > 0; i++)
            {
                InvGameItem stack = mItems[i];
                if (stack != null && stack.baseItem.uid == item.baseItem.uid && stack.BindFlag == item.BindFlag && stack.LeftCountOfStack > 0)
                {
                    int moved = System.Math.Min(stack.LeftCountOfStack, item.CountOfStack);
                    stack.CountOfStack += moved;
                    item.CountOfStack -= moved;
                }
            }
            if (item.CountOfStack == 0)
            {
                return true;
            }
        }
        for (int i = 0; i < mItems.Length; i++)
        {
            if (mItems[i] == null)
            {
                mItems[i] = item;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// How many of the template the bag holds, over all its stacks; 0 for id 0.
    /// </summary>
    public int GetItemAmount(int baseID)
    {
        int amount = 0;
        foreach (InvGameItem item in mItems)
        {
            if (item != null && item.baseItem.uid == baseID)
            {
                amount += item.CountOfStack;
            }
        }
        return amount;
    }

    /// <summary>
    /// Puts the items in the cells in the order of their templates, the empty cells last.
    /// </summary>
    public void Sort()
    {
        SortItems(mItems, mItems.Length);
    }

    /// <summary>
    /// Orders the first count cells by template id, empty cells after the items.
    /// </summary>
    public static void SortItems(InvGameItem[] items, int count)
    {
        System.Array.Sort(items, 0, count, System.Collections.Generic.Comparer<InvGameItem>.Create((a, b) =>
            a == null ? (b == null ? 0 : 1) : b == null ? -1 : a.baseItem.uid.CompareTo(b.baseItem.uid)));
    }

    /// <summary>
    /// Puts the item into the cell of another, which leaves the bag.
    /// </summary>
    public void ReplaceItem(InvGameItem old, InvGameItem item)
    {
        mItems[System.Array.IndexOf(mItems, old)] = item;
    }

    public bool IsFull()
    {
        return GridEmptyNum() == 0;
    }

    public int GetCountOfEmptyPosition()
    {
        return GridEmptyNum();
    }

    /// <summary>
    /// Takes the item with that id out of the bag; false when the bag does not hold it.
    /// </summary>
    public bool RemoveItem(int itemUID)
    {
        for (int i = 0; i < mItems.Length; i++)
        {
            if (mItems[i] != null && mItems[i].ItemUID == itemUID)
            {
                mItems[i] = null;
                return true;
            }
        }
        return false;
    }

    public int GridEmptyNum()
    {
        int count = 0;
        foreach (InvGameItem item in mItems)
        {
            if (item == null)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// The first stack of the template with room for nCount more, or null.
    /// </summary>
    public InvGameItem GetItemByBaseUID(int baseID, int nCount)
    {
        foreach (InvGameItem item in mItems)
        {
            if (item != null && item.baseItem.uid == baseID && item.LeftCountOfStack >= nCount)
            {
                return item;
            }
        }
        return null;
    }
}
