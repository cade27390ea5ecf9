/// <summary>
/// The NPC dialog.
/// </summary>
public class GameUIDialog : UIScreen<GameUIDialog>
{
}
