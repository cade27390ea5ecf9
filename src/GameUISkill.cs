/// <summary>
/// The skill page.
/// </summary>
public class GameUISkill : UIScreen<GameUISkill>
{
}
