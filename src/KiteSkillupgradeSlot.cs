using UnityEngine;

/// <summary>
/// A row of the kite skill list; a click chooses its skill for upgrading.
/// </summary>
public class KiteSkillupgradeSlot : MonoBehaviour
{
    public int m_UID;
    public UISprite m_Icon;
    public UILabel m_Num;
    public UISprite m_Equip;
    public UISprite m_Check;

    void OnClick()
    {
        KiteSysControl.Instance.DisableCheck();
        m_Check.enabled = true;
        KiteSkillUpgradeSys.Instance.m_UID = m_UID;
    }
}
