/// <summary>
/// The PvP room.
/// </summary>
public class GameUIPVPInRoom : UIScreen<GameUIPVPInRoom>
{
}
