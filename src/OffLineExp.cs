using UnityEngine;

/// <summary>
/// The experience earned while offline, in the activity panel.
/// </summary>
public class OffLineExp : MonoBehaviour
{
    private static OffLineExp mInstance;
    public UILabel m_lblExp;

    void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    public static void Refresh()
    {
        if (mInstance != null)
        {
            mInstance.m_lblExp.text = EveryDayRewardData.instance.IsShowExp.ToString();
        }
    }

    /// <summary>
    /// A change of diamonds redraws the page.
    /// </summary>
    public static void HandleHeroMyHeroonAttrDataChanged(Hero.E_ATTR_DATA type)
    {
        if (type == Hero.E_ATTR_DATA.VIPGOLD)
        {
            Refresh();
        }
    }
}
