/// <summary>
/// The game servers: the one the client is on, named by its address.
/// </summary>
public class ServerManager
{
    private static ServerManager mInstance;
    public static ServerManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new ServerManager();
            }
            return mInstance;
        }
    }

    public string GetCurServerName()
    {
        return Game.Instance.GameServerIP;
    }
}
