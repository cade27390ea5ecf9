/// <summary>
/// The guild dungeon.
/// </summary>
public class UIGuildCopy : UIScreen<UIGuildCopy>
{
}
