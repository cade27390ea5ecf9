/// <summary>
/// A row of the Unlock table: the task that unlocks a feature, the step it comes at, and the tip
/// that tells of it.
/// </summary>
public class UnlockData
{
    public int m_taskID;
    public int m_unlockLV;
    public string m_unlockIconName;
}
