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
