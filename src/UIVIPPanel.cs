/// <summary>
/// The VIP page.
/// </summary>
public class UIVIPPanel : UIScreen<UIVIPPanel>
{
}
