/// <summary>
/// What happened, as MultiplayManager tells its listeners.
/// </summary>
public class MPEventArgs
{
    private MPETypes mType;
    private int mUID;

    public MPEventArgs(MPETypes type, int nUID)
    {
        mType = type;
        mUID = nUID;
    }

    public int UID
    {
        get { return mUID; }
    }

    public MPETypes Type
    {
        get { return mType; }
    }
}
