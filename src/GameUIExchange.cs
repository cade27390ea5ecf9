/// <summary>
/// The exchange shop.
/// </summary>
public class GameUIExchange : UIScreen<GameUIExchange>
{
}
