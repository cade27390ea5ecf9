/// <summary>
/// Billing stand-in: the app store's payment service is not rebuilt, so a purchase is never paid.
/// </summary>
public class AppServerController
{
    private static AppServerController mInstance = null;
    public static AppServerController Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new AppServerController();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// True when the resources sit in the app bundle rather than in the downloaded Documents folder.
    /// </summary>
    public bool IsLocalDataPath()
    {
        return false;
    }

    /// <summary>
    /// Always answers unpaid.
    /// </summary>
    public bool Pay()
    {
        return false;
    }
}
