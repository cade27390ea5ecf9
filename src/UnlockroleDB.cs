/*
 * Maps each slot to its VipGold cost. A slot listed twice keeps its later row, and a non-number
 * field makes int.Parse throw.
 */
using System.Collections.Generic;

/// <summary>
/// The UnlockRole table, by the slot unlocked.
/// </summary>
public class UnlockroleDB
{
    public Dictionary<int, UnlockroleBase> DicMap = new Dictionary<int, UnlockroleBase>();

    public UnlockroleDB(List<Dictionary<string, string>> rows)
    {
        foreach (Dictionary<string, string> row in rows)
        {
            UnlockroleBase pay = new UnlockroleBase();
            pay.nVipGold = int.Parse(row["VipGold"]);
            DicMap[int.Parse(row["slot"])] = pay;
        }
    }
}
