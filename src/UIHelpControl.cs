using UnityEngine;

/// <summary>
/// The help pages and their explanation panel.
/// </summary>
public class UIHelpControl : MonoBehaviour
{
    public static UIHelpControl m_Instance;
    public GameObject m_ExplainPanel;

    void Awake()
    {
        m_Instance = this;
        m_ExplainPanel.SetActive(false);
    }

    void OnDestroy()
    {
        m_Instance = null;
    }
}
