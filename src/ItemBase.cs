/// <summary>
/// An item template from the ItemBase table.
/// </summary>
public class ItemBase
{
    public int uid;
    public string name;
    public int quality;
    public int maxOfStack;
    public string iconName;
}
