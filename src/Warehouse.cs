/// <summary>
/// The hero's warehouse: pages of 6 rows of 4 cells; the first SizeOfBackpack rows, counted over
/// all pages, are unlocked.
/// </summary>
public class Warehouse
{
    public const int PageCount = 2;
    public const int RowsOfPage = 6;
    public const int CellsOfRow = 4;

    private InvGameItem[] mItems = new InvGameItem[PageCount * RowsOfPage * CellsOfRow];

    public int SizeOfBackpack { get; set; }

    /// <summary>
    /// Null for an empty cell.
    /// </summary>
    public InvGameItem GetItemFromBag(int page, int slot)
    {
        return mItems[page * RowsOfPage * CellsOfRow + slot];
    }

    public void SetItem(int page, int slot, InvGameItem item)
    {
        mItems[page * RowsOfPage * CellsOfRow + slot] = item;
    }

    public bool IsLock(int page, int slot)
    {
        return page * RowsOfPage + slot / CellsOfRow >= SizeOfBackpack;
    }

    /// <summary>
    /// Puts the items in the unlocked cells in the order of their templates.
    /// </summary>
    public void Sort()
    {
        Backpack.SortItems(mItems, SizeOfBackpack * CellsOfRow);
    }
}
