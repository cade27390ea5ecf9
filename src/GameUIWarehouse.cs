/// <summary>
/// The warehouse.
/// </summary>
public class GameUIWarehouse : UIScreen<GameUIWarehouse>
{
}
