/// <summary>
/// The kinds of event MultiplayManager raises.
/// </summary>
public enum MPETypes
{
    SCENE_PRE_LOAD_FINISH,
    ITEM_DETAIL,
    AWARD_ITEM,
    REMOVE_ITEM,
    UPDATE_AMOUNT,
    UPDATE_DAYREWARD_SLOT,
    REQUEST_EXCHANGE_ITEM_OK,
    UNLOCK_WAREHOUSEPAGE_OK,
    STOREBYBASEID_PRICEINFO,
    STOREBYBASEID_BUYRESULT,
}
