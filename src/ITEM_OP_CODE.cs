/// <summary>
/// Item operations, key 0 of the item operation request (Game.RequestForge).
/// </summary>
public enum ITEM_OP_CODE : byte
{
    ITEM_OP_IDENTIFY = 14,
    ITEM_OP_STONE_PICKUP = 19,
}
