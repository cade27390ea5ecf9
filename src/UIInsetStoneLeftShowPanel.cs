using UnityEngine;

/// <summary>
/// The left side of the inset tab, which keeps its selection in kItme_temp.
/// </summary>
public class UIInsetStoneLeftShowPanel : UIInsetStoneTabLeftShow<UIInsetStoneLeftShowPanel>
{
    public GameObject LeftShow_insetstone_normal;

    protected override GameObject NormalView { get { return LeftShow_insetstone_normal; } }

    protected override InvGameItem SelectedItem { get { return UIInsetStonePanel.Instance.kItme_temp; } }
}
