using UnityEngine;

/// <summary>
/// The blinking marks on the menu: the sign-in reward waiting to be claimed.
/// </summary>
public class UIFlashFlag : MonoBehaviour
{
    public static UIFlashFlag Instance;
    public GameObject m_LoginFlash;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void FlashChange(E_FLASH_TYPE type, bool bOn)
    {
        m_LoginFlash.SetActive(bOn);
    }
}
