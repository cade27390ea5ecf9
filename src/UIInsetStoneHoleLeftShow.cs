using UnityEngine;

/// <summary>
/// The left side of a gem screen tab with a hole that takes the item to work on before the tab's
/// button can be used.
/// </summary>
public abstract class UIInsetStoneHoleLeftShow<T> : UIInsetStoneTabLeftShow<T> where T : UIInsetStoneHoleLeftShow<T>
{
    public UISprite HoleItem;
    public UIWidget background;

    protected abstract GameObject TabButton { get; }

    /// <summary>
    /// A null item empties the hole and disables the tab's button.
    /// </summary>
    public void AddItemToHole(InvGameItem item)
    {
        HoleItem.enabled = item != null;
        background.enabled = item != null;
        if (item == null)
        {
            TabButton.GetComponent<Btn_InsetStoneTip>().SetDisable(true);
            return;
        }
        HoleItem.atlas = item.baseItem.iconAtlas;
        HoleItem.spriteName = item.baseItem.iconName;
        background.color = item.ItemColor;
    }
}
