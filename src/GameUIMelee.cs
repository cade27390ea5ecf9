/// <summary>
/// The melee mode.
/// </summary>
public class GameUIMelee : UIScreen<GameUIMelee>
{
}
