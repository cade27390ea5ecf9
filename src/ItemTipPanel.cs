/// <summary>
/// The colours of the item tip lines, as NGUI colour codes.
/// </summary>
public static class ItemTipPanel
{
    public const string kBlue = "[00b4ff]";
    public const string kBlue2 = "[78c8ff]";
    public const string kRed = "[ff0000]";
    public const string kSoulGreen = "[00ff00]";
}
