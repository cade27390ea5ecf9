/// <summary>
/// The hero's lottery coins, as the server counts them.
/// </summary>
public class AwardData
{
    /// <summary>
    /// Made on the first read of Instance, then shared by every caller.
    /// </summary>
    private static AwardData mInstance;
    public static AwardData Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new AwardData();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// Written from outside this class; each getter below turns its count into plain text, so 25
    /// becomes "25".
    /// </summary>
    public int m_nCopperCoin;
    public int m_nSilverCoin;
    public int m_nGoldCoin;

    public string GetCopperCoin() { return m_nCopperCoin.ToString(); }
    public string GetSilverCoin() { return m_nSilverCoin.ToString(); }
    public string GetGoldCoin() { return m_nGoldCoin.ToString(); }
}
