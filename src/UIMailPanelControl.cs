using UnityEngine;

/// <summary>
/// The mail page.
/// </summary>
public class UIMailPanelControl : MonoBehaviour
{
    public static UIMailPanelControl Instance;
    public GameObject UIRootMailpanel;

    void Awake()
    {
        Instance = this;
        UIRootMailpanel.SetActive(false);
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
