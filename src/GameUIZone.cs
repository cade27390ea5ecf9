/// <summary>
/// The public zone HUD.
/// </summary>
public class GameUIZone : UIScreen<GameUIZone>
{
}
