using UnityEngine;

/// <summary>
/// The activity panel: the daily sign-in reward and offer behind its tabs (the first recharge
/// gift, the warm prompt, and the other activities on one page), with the code redemption line.
/// </summary>
public class UIActivityPanel : MonoBehaviour
{
    public static UIActivityPanel instance;
    public GameObject m_root;
    public GameObject WarmPromptPanel;
    public GameObject FirstConsumption;
    public GameObject ActivePanel;
    public GameObject Background;
    public UILabel m_lblActive;
    public UIInput ActNumInput;
    public int ActiveNum;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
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

    public void SetShowWarmPrompt()
    {
        SetShowFlag(true, true);
    }

    /// <summary>
    /// Opens a tab: the first recharge gift and the warm prompt have their own pages; the other
    /// activities share one page titled after them.
    /// </summary>
    public void ClickTabBtn(E_TabPanal tab)
    {
        FirstConsumption.SetActive(tab == E_TabPanal.ETP_FirstConsumption);
        WarmPromptPanel.SetActive(tab == E_TabPanal.ETP_WarmPrompt);
        ActivePanel.SetActive(tab != E_TabPanal.ETP_FirstConsumption && tab != E_TabPanal.ETP_WarmPrompt);
        m_lblActive.text = GameConfig.GetString(tab.ToString());
    }
}
