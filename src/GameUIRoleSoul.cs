/// <summary>
/// The partner page.
/// </summary>
public class GameUIRoleSoul : UIScreen<GameUIRoleSoul>
{
}
