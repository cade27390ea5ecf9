using System.Collections.Generic;

/// <summary>
/// Buying goods by item id (op 154): the goods asked for, and what the server answered.
/// </summary>
public static class StoreByBaseIDData
{
    /// <summary>
    /// Entry to a table of key 2 the item id and key 3 the count.
    /// </summary>
    public static Dictionary<byte, object> buyGoods = new Dictionary<byte, object>();
    public static int errorID;
    public static int vipGoldNum;
    public static int GoldNum;

    /// <summary>
    /// Takes the reply (0 the code, 1 the error id, 2 the diamonds and 3 the coins it costs) and
    /// tells the screens.
    /// </summary>
    public static void LoadDictionary(Dictionary<byte, object> parameters)
    {
        errorID = (int)parameters[1];
        vipGoldNum = (int)parameters[2];
        GoldNum = (int)parameters[3];
        bool bPrice = (int)parameters[0] == (int)STOREBYBASEID_CODE.OP_PRICE_INFO;
        MultiplayManager.Instance.AddNewEvent(bPrice ? MPETypes.STOREBYBASEID_PRICEINFO : MPETypes.STOREBYBASEID_BUYRESULT);
    }

    public static void BuyGoodsError(int errorID)
    {
        GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("STORE_ERROR_" + errorID), null);
    }
}
