/// <summary>
/// The pause page.
/// </summary>
public class GameUIPause : UIScreen<GameUIPause>
{
}
