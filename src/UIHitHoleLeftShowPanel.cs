using UnityEngine;

/// <summary>
/// The left side of the punch hole tab.
/// </summary>
public class UIHitHoleLeftShowPanel : UIInsetStoneHoleLeftShow<UIHitHoleLeftShowPanel>
{
    public GameObject LeftShow_HitHole_normal;

    protected override GameObject NormalView { get { return LeftShow_HitHole_normal; } }

    protected override GameObject TabButton { get { return UIInsetStonePanel.Instance.Btn_Hithole; } }
}
