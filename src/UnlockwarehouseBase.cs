/// <summary>
/// A row of the UnlockWarehouse table: what unlocking a warehouse row costs.
/// </summary>
public class UnlockwarehouseBase
{
    public int nGold;
    public int nVipGold;
}
