/// <summary>
/// The keys of a good in the exchange shop's list.
/// </summary>
public enum NET_EXCHANGE : byte
{
    GOOD_ID = 1,
    ITEM_SORT = 2,
    BASE_ITEM_ID = 3,
    ITEM_AMOUNT = 4,
    ITEM_LEVEL = 5,
    ITEM_TICKETCOUNT = 6,
    EXCHANGE_TYPE = 7,
}
