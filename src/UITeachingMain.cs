using UnityEngine;

/// <summary>
/// The tutorial: it tells a new player the next step of the screen being learnt.
/// </summary>
public class UITeachingMain : MonoBehaviour
{
    public static UITeachingMain instance;
    public UILabel m_lblHint;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// A screen change takes the hint of the last screen away.
    /// </summary>
    public void FindNpcCurStatue(GameUIMainMenu.E_UISTATUS status)
    {
        m_lblHint.text = string.Empty;
    }

    /// <summary>
    /// The guide a new map starts with.
    /// </summary>
    public void StartFlowID4()
    {
        m_lblHint.text = GameConfig.GetString("TEACH_FLOW4");
    }

    public void StopHelp()
    {
        m_lblHint.text = string.Empty;
    }

    public void On_Btn_Blacksmith_Click()
    {
        m_lblHint.text = GameConfig.GetString("TEACH_BLACKSMITH");
    }

    public void On_BtnFixAll_Click()
    {
        m_lblHint.text = GameConfig.GetString("TEACH_FIXALL");
    }

    public void ShowHelpStrengthenAddMaterial()
    {
        m_lblHint.text = GameConfig.GetString("TEACH_STRENGTHEN_ADDMATERIAL");
    }

    public void ShowHelpStrengthenStart()
    {
        m_lblHint.text = GameConfig.GetString("TEACH_STRENGTHEN_START");
    }

    public void ShowHelpStrengthenDone()
    {
        m_lblHint.text = GameConfig.GetString("TEACH_STRENGTHEN_DONE");
    }
}
