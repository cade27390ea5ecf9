/*
 * Sorts lottery prize rows into three lists, one per box, making a new T for each row with its uid
 * set; the getters hand out these lists themselves.
 */
using System.Collections.Generic;

/// <summary>
/// A lottery prize table, its rows by box: 1 copper, 2 silver, 3 gold.
/// </summary>
public class GaqiaDB<T> where T : GaqiaManagerBase, new()
{
    private List<T>[] mLists = { new List<T>(), new List<T>(), new List<T>() };

    public GaqiaDB(List<Dictionary<string, string>> rows)
    {
        foreach (Dictionary<string, string> row in rows)
        {
            T prize = new T();
            prize.UID = int.Parse(row["uid"]);
            // Box 1 to 3 maps to index 0 to 2, so box 2 lands in the silver list; any other box
            // number throws.
            mLists[int.Parse(row["box"]) - 1].Add(prize);
        }
    }

    public List<T> GetCopperList() { return mLists[0]; }
    public List<T> GetSilverList() { return mLists[1]; }
    public List<T> GetGoldList() { return mLists[2]; }
}
