/// <summary>
/// The player's progress through the unlocked features and their tutorials.
/// </summary>
public class UnLock_Datas
{
    private static UnLock_Datas mInstance;
    public static UnLock_Datas Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new UnLock_Datas();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// The level up to which features are unlocked.
    /// </summary>
    public static int UnLockLV;

    public static void SetUnLockLV(int level)
    {
        UnLockLV = level;
    }

    /// <summary>
    /// Moves the tutorial on to the next step of its flow.
    /// </summary>
    public void ShowHelpFlow()
    {
        HelpFlowConfig.CurrentSequenceNumber++;
    }
}
