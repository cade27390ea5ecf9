/// <summary>
/// A row of the UnlockRole table: what unlocking a role slot costs.
/// </summary>
public class UnlockroleBase
{
    public int nVipGold;
}
