/// <summary>
/// The ladder ranking.
/// </summary>
public class GameUILadder : UIScreen<GameUILadder>
{
}
