/// <summary>
/// A prize of a lottery table: the item's base id.
/// </summary>
public class GaqiaManagerBase
{
    public int UID;
}
