/// <summary>
/// The auction house.
/// </summary>
public class GameUIAuction : UIScreen<GameUIAuction>
{
}
