/// <summary>
/// Item operations, key 0 of the item operation request (Game.RequestForge).
/// </summary>
public enum ITEM_OP_CODE : byte
{
    ITEM_OP_IDENTIFY = 14,
    ITEM_OP_STONE_PICKUP = 19,
    ITEM_OP_EQUIPCHIP_COMBINE = 20,
    ITEM_OP_WINGCHIP_COMBINE = 21,
    ITEM_OP_FASHIONCHIP_COMBINE = 22,
    ITEM_OP_EQUIPCHIP_UPGRADE_QUA = 23,
    ITEM_OP_EQUIPCHIP_UPGRADE = 24,
    ITEM_OP_EQUIPPART_UNENHANCE = 25,
}
