/// <summary>
/// One row of the StoneCombine table: a gem and the property it gives.
/// </summary>
public class StoneCombineUID
{
    public int BaseUID;
    public int type;
    public int values;
}
