/*
 * Lazily created singleton that holds the daily shop offer and exchanges it with the server.
 * LoadDictionary handles replies: key 13 carries a comma-separated offer that loadItem parses, key
 * 14 a purchase result, and each refreshes the shop box if one exists. SendCmdReward sends the
 * current index, and IsEmpty tells whether the backpack lacks room for the offer.
 */
using UnityEngine;
using System.Collections.Generic;

public class EveryDayPanelShopData{

    public EveryDayItem shopItem = new EveryDayItem();

    public int lastPrice = 100;
    public int nowPrice = 200;

    /// <summary>
    /// Negative means no purchase is possible; loadItem sets it and a successful purchase resets it
    /// to -1.
    /// </summary>
    public int index = -1;
    private static EveryDayPanelShopData mInstance = null;
    public static EveryDayPanelShopData instance
    {
        get 
        {
            if (mInstance == null)
                mInstance = new EveryDayPanelShopData();
            return mInstance;
        }
    }

    public void LoadDictionary(Dictionary<byte, object> dict)
    {
        foreach (KeyValuePair<byte, object> KV in dict)
        {
            switch (KV.Key)
            {
                case 13://dict[13]:Index,itemuid,num,last,now
                    loadItem(KV.Value.ToString());
                    if (EveryDayPanelShopBox.instance)
                        EveryDayPanelShopBox.instance.setInfo();
                    break;
                case 14:
                    int iResult = 0;
                    // A value that fails to parse leaves iResult at 0 and is reported as a
                    // failure.
                    int.TryParse(KV.Value.ToString(), out iResult);
                    if (iResult > 0)
                    {
                        GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("MSGSHOPBUYOK"), null);
                        index = -1;
                        if (EveryDayPanelShopBox.instance)
                            EveryDayPanelShopBox.instance.setInfo();
                    }
                    else
                    {
                        GameUIMessageBox.DoMessageOKBox(GameConfig.GetString("MSGSHOPBUYFAIL"), null);
                    }
                    break;
            }
        }
    }

    public void SendCmdReward()
    {
        Dictionary<byte, object> fields = new Dictionary<byte, object>();
        // The index goes out as a string in field 105 of an OP_ACTIVITY request.
        fields.Add(105, index.ToString());
        Game.Instance.SendToServer(Game.OP_ACTIVITY, fields, true);
    }

    public bool IsEmpty()
    {
        // True means too few free grids. One grid is needed unless the item stacks and either has
        // base uid 777777 or a backpack stack of it has at least num places left.
        int needSlot = 1;
        int iEmpty = Hero.MyHero.HeroBackpack.GridEmptyNum();
        if (shopItem != null)
        {
            if (shopItem.item.maxOfStack > 1)
            {
                if (shopItem.item.uid == 777777)
                {
                    needSlot--;
                }
                else
                {
                    var item = Hero.MyHero.HeroBackpack.GetItemByBaseUID(shopItem.item.uid, 1);
                    if (item != null && item.LeftCountOfStack >= shopItem.num)
                        needSlot--;
                }
            }
        }
        return iEmpty < needSlot;
    }

    void loadItem(string info)
    {           
        string[] infos = info.Split(',');
        // Needs at least five fields: index, item id, num, last price, now price; for example
        // "3,1001,2,100,80". A shorter string changes nothing, and a field that fails to parse
        // becomes 0.
        if (infos.Length > 4)
        {
            int itemID = 0;
            int.TryParse(infos[0], out index);
            int.TryParse(infos[1], out itemID);
            shopItem.item = GameConfig.Instance.ItemDatabase.FindItemByID(itemID);
            int.TryParse(infos[2], out shopItem.num);
            int.TryParse(infos[3], out lastPrice);
            int.TryParse(infos[4], out nowPrice);
        }
    }
}
