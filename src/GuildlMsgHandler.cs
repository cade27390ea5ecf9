/// <summary>
/// Handles the guild's messages, and opens the guild page.
/// </summary>
public class GuildlMsgHandler
{
    private static GuildlMsgHandler mInstance;
    public static GuildlMsgHandler Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new GuildlMsgHandler();
            }
            return mInstance;
        }
    }

    public void ShowGuild()
    {
        GuildMain.Instance.SetShow(true);
    }
}
