using UnityEngine;

/// <summary>
/// The chat box of the HUD, shown whole or minimised.
/// </summary>
public class GameUIHUDChatBox : MonoBehaviour
{
    public static GameUIHUDChatBox Instance;
    public GameObject m_maxRoot;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void SetMin(bool bMin)
    {
        m_maxRoot.SetActive(!bMin);
    }
}
