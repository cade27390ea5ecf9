using UnityEngine;

/// <summary>
/// A cell that shows one item: its icon, its quality colour behind it and a short label. Each kind
/// of cell says which item it shows and what dragging does with it. Dragging an item out of a cell
/// puts it on the cursor; a cell or area it is dropped on takes it, else it goes back.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour
{
    /// <summary>
    /// The item being dragged and the cell it comes from.
    /// </summary>
    public class Cursor
    {
        public InvGameItem draggedItem;
        public UIItemSlot source;

        public bool IsExist
        {
            get { return draggedItem != null; }
        }

        public bool IsItem
        {
            get { return draggedItem != null; }
        }

        /// <summary>
        /// The item stays in the cell it came from.
        /// </summary>
        public void ReturnItem()
        {
            UIItemSlot from = source;
            CleanItem();
            if (from != null)
            {
                from.UpdateItem();
            }
        }

        public void CleanItem()
        {
            draggedItem = null;
            source = null;
        }
    }

    public static Cursor s_cursorItem = new Cursor();

    public UISprite icon;
    public UIWidget background;
    public UILabel label;

    protected InvGameItem mItem;
    private int mCount;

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

    /// <summary>
    /// Shows the item the cell observes: its icon, and its count when it is a stack.
    /// </summary>
    public void UpdateItem()
    {
        mItem = observedItem;
        mCount = mItem != null ? mItem.CountOfStack : 0;
        icon.enabled = mItem != null;
        background.enabled = mItem != null;
        label.text = mItem != null && mItem.CountOfStack > 1 ? mItem.CountOfStack.ToString() : string.Empty;
        if (mItem != null)
        {
            ShowItem(mItem);
        }
    }

    /// <summary>
    /// Redraws when the observed item or its stack count changes.
    /// </summary>
    void Update()
    {
        if (observedItem != mItem || (mItem != null && mItem.CountOfStack != mCount))
        {
            UpdateItem();
        }
    }

    void OnDrag(Vector2 delta)
    {
        InvGameItem item = observedItem;
        if (!s_cursorItem.IsExist && item != null && DoPickup())
        {
            s_cursorItem.draggedItem = item;
            s_cursorItem.source = this;
        }
    }

    /// <summary>
    /// A cell that can take the dragged item takes it.
    /// </summary>
    void OnDrop(GameObject go)
    {
        if (s_cursorItem.IsExist && IsCanDrop())
        {
            DoDropdown();
        }
    }

    /// <summary>
    /// An item let go without a cell or area taking it goes back.
    /// </summary>
    void OnPress(bool isPressed)
    {
        if (!isPressed && s_cursorItem.source == this)
        {
            s_cursorItem.ReturnItem();
        }
    }
}
