/// <summary>
/// The online shop.
/// </summary>
public class GameUIShop : UIScreen<GameUIShop>
{
}
