/// <summary>
/// The task tracker of the public zone.
/// </summary>
public class GameUITaskTrack : UIScreen<GameUITaskTrack>
{
}
