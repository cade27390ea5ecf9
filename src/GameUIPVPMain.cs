/// <summary>
/// The PvP main page.
/// </summary>
public class GameUIPVPMain : UIScreen<GameUIPVPMain>
{
}
