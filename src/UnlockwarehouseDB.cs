using System.Collections.Generic;

/// <summary>
/// The UnlockWarehouse table, by the number of rows unlocked once the row is bought.
/// </summary>
public class UnlockwarehouseDB
{
    public Dictionary<int, UnlockwarehouseBase> DicMap = new Dictionary<int, UnlockwarehouseBase>();

    public UnlockwarehouseDB(List<Dictionary<string, string>> rows)
    {
        foreach (Dictionary<string, string> row in rows)
        {
            UnlockwarehouseBase pay = new UnlockwarehouseBase();
            pay.nGold = int.Parse(row["Gold"]);
            pay.nVipGold = int.Parse(row["VipGold"]);
            DicMap[int.Parse(row["rows"])] = pay;
        }
    }
}
