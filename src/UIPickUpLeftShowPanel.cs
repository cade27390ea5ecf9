using UnityEngine;

/// <summary>
/// The left side of the gem removal tab.
/// </summary>
public class UIPickUpLeftShowPanel : UIInsetStoneHoleLeftShow<UIPickUpLeftShowPanel>
{
    public GameObject LeftShow_Pickup_normal;

    protected override GameObject NormalView { get { return LeftShow_Pickup_normal; } }

    protected override GameObject TabButton { get { return UIInsetStonePanel.Instance.Btn_stonePickup; } }
}
