using UnityEngine;

/// <summary>
/// The activity panel, with its warm prompt page.
/// </summary>
public class UIActivityPanel : MonoBehaviour
{
    public static UIActivityPanel instance;
    public GameObject m_root;
    public GameObject WarmPromptPanel;

    void Awake()
    {
        instance = this;
        m_root.SetActive(false);
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Shows or hides the panel, and its warm prompt page.
    /// </summary>
    public void SetShowFlag(bool bShow, bool bWarmPrompt)
    {
        m_root.SetActive(bShow);
        WarmPromptPanel.SetActive(bWarmPrompt);
    }
}
