/// <summary>
/// Key 0 of a store-by-item request (op 154) and of its reply: the price of the goods, or their purchase.
/// </summary>
public enum STOREBYBASEID_CODE : byte
{
    OP_PRICE_INFO = 1,
    OP_BUY_RESULT = 2,
}
