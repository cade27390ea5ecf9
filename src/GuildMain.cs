/// <summary>
/// The guild page.
/// </summary>
public class GuildMain : UIScreen<GuildMain>
{
    public void CloseGuildUI()
    {
        SetShow(false);
    }
}
