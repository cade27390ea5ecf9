/// <summary>
/// The customer service page.
/// </summary>
public class GameUICSP : UIScreen<GameUICSP>
{
}
