using UnityEngine;

/// <summary>
/// The talent screen; shows the points left to spend.
/// </summary>
public class GameUITalent : MonoBehaviour
{
    private static GameUITalent mInstance;
    public static GameUITalent Instance
    {
        get { return mInstance; }
    }

    public GameObject UIRoot;
    public UILabel m_lblRemainPoint;

    void Awake()
    {
        mInstance = this;
        UIRoot.SetActive(false);
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    public void SetShow(bool bShow)
    {
        UIRoot.SetActive(bShow);
        if (bShow)
        {
            Reset();
        }
    }

    /// <summary>
    /// Redraws the tree after the hero's points change.
    /// </summary>
    public void Reset()
    {
        m_lblRemainPoint.text = Hero.MyHero.RemainTalentPoint.ToString();
    }
}
