/*
 * Builds item templates from table rows, each a map of column name to text, and keeps them by base
 * id, so FindItemByID returns the template for an id or null.
 */
using System.Collections.Generic;

/// <summary>
/// The item templates of the ItemBase table, by base id.
/// </summary>
public class ItemDatabase
{
    private Dictionary<int, ItemBase> mItems = new Dictionary<int, ItemBase>();

    /// <summary>
    /// Each row must hold all fifteen columns read here, with the number columns parsing as
    /// integers. A missing column or a bad number throws and stops the whole load. A later row with
    /// an id already seen replaces the earlier template.
    /// </summary>
    public ItemDatabase(List<Dictionary<string, string>> rows)
    {
        foreach (Dictionary<string, string> row in rows)
        {
            ItemBase item = new ItemBase();
            item.uid = int.Parse(row["uid"]);
            item.name = row["name"];
            item.quality = int.Parse(row["quality"]);
            item.maxOfStack = int.Parse(row["maxOfStack"]);
            item.iconName = row["iconName"];
            item.iconAtlasName = row["iconAtlas"];
            item.type = int.Parse(row["type"]);
            item.slot = (EQUIP_PART)int.Parse(row["slot"]);
            item.atkValue = int.Parse(row["atkValue"]);
            item.defValue = int.Parse(row["defValue"]);
            item.limitrole = int.Parse(row["limitrole"]);
            item.limitlevel = int.Parse(row["limitlevel"]);
            item.durabilityValue = int.Parse(row["durabilityValue"]);
            item.sellPrice = int.Parse(row["sellPrice"]);
            item.description = row["description"];
            mItems[item.uid] = item;
        }
    }

    /// <summary>
    /// Null for an id the table does not hold.
    /// </summary>
    public ItemBase FindItemByID(int id)
    {
        ItemBase item;
        // Example: FindItemByID(-1) on a table without that id returns null.
        return mItems.TryGetValue(id, out item) ? item : null;
    }
}
