using UnityEngine;

/// <summary>
/// A cell that shows one item: its icon, its quality colour behind it and a short label. Each kind
/// of cell says which item it shows and what dragging does with it.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour
{
    public UISprite icon;
    public UIWidget background;
    public UILabel label;

    protected abstract InvGameItem observedItem { get; }

    protected abstract bool DoPickup();

    protected abstract bool DoDropdown();

    public abstract bool IsCanDrop();

    public abstract int GetSlotType();

    public abstract void OnTooltip(bool show);

    /// <summary>
    /// Shows the item's icon on its quality colour.
    /// </summary>
    public void ShowItem(InvGameItem item)
    {
        icon.atlas = item.baseItem.iconAtlas;
        icon.spriteName = item.baseItem.iconName;
        background.color = item.ItemColor;
    }
}
