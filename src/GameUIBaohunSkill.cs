/// <summary>
/// The bomb-soul skill tab.
/// </summary>
public class GameUIBaohunSkill : UISoulLearnPanel<GameUIBaohunSkill>
{
}
