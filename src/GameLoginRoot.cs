using UnityEngine;

/// <summary>
/// The login screen: its loading notice and the way into a game server.
/// </summary>
public class GameLoginRoot : MonoBehaviour
{
    private static GameLoginRoot mInstance;
    public static GameLoginRoot Instance
    {
        get { return mInstance; }
    }

    public GameObject m_loadRoot;
    public UILabel m_lblLoad;

    void Awake()
    {
        mInstance = this;
        m_loadRoot.SetActive(false);
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    public void ShowLoad(string strMessage)
    {
        m_lblLoad.text = strMessage;
        m_loadRoot.SetActive(true);
    }

    /// <summary>
    /// Connects to the address ("host:port") over "TCP" or "UDP".
    /// </summary>
    public void EnterGameServer(string strAddress, string strProtocol)
    {
        Game.Instance.useTcp = (strProtocol == "TCP");
        Game.Instance.Connect(strAddress);
    }
}
