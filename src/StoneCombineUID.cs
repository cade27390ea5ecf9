/// <summary>
/// One row of the StoneCombine table: a gem, the gem it combines into (0 for none) with the
/// price in coins or diamonds, and the property it gives.
/// </summary>
public class StoneCombineUID
{
    public int BaseUID;
    public int NextUID;
    public int Coins;
    public int Diamond;
    public int type;
    public int values;
}
