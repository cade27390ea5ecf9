/*
 * Keeps the live chat settings page in a static field, so other code can show or hide its root,
 * which starts hidden.
 */
using UnityEngine;

/// <summary>
/// The chat settings page.
/// </summary>
public class SettingChat : MonoBehaviour
{
    private static SettingChat mInstance;
    public GameObject m_root;

    void Awake()
    {
        mInstance = this;
        m_root.SetActive(false);
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    public static void setSettingChatActive(bool bValue)
    {
        // Needs a page that has woken and is not yet destroyed, since mInstance is null otherwise.
        mInstance.m_root.SetActive(bValue);
    }
}
