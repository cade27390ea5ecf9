/// <summary>
/// The kinds of cells an item is dragged between, as a cell's slot type gives them.
/// </summary>
public enum DRAG_DROP_TYPE
{
    DD_UPGRADE = 20,
}
