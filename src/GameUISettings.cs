/// <summary>
/// The settings page.
/// </summary>
public class GameUISettings : UIScreen<GameUISettings>
{
}
