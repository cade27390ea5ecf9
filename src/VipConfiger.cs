using System.Collections.Generic;

/// <summary>
/// The Vip table: what each VIP level grants, by power.
/// </summary>
public class VipConfiger
{
    private Dictionary<string, int> mPows = new Dictionary<string, int>();

    public VipConfiger(List<Dictionary<string, string>> rows)
    {
        foreach (Dictionary<string, string> row in rows)
        {
            mPows[row["level"] + ":" + row["type"]] = int.Parse(row["value"]);
        }
    }

    /// <summary>
    /// False when the level does not grant the power.
    /// </summary>
    public bool GetVipPow(int vipLevel, EVipPowType type, out int value)
    {
        return mPows.TryGetValue(vipLevel + ":" + type, out value);
    }
}
