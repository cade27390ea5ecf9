/// <summary>
/// What happened, as MultiplayManager tells its listeners.
/// </summary>
public class MPEventArgs
{
    private MPETypes mType;

    public MPEventArgs(MPETypes type)
    {
        mType = type;
    }

    public MPETypes Type
    {
        get { return mType; }
    }
}
