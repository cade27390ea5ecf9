using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;

/// <summary>
/// The client's link to the game server: sends requests through the Photon peer and routes each
/// reply and event to the part of the game that handles it.
/// </summary>
public class Game : MonoBehaviour, IPhotonPeerListener
{
    /// <summary>
    /// Reply to the server-state request; key 2 holds the length of the login queue.
    /// </summary>
    public const byte OP_SERVER_STATE = 1;
    /// <summary>
    /// An item operation (enhance 11, identify 14, ...): 0 the operation, 1 the item, 2 to 4 what
    /// it uses. The reply holds the operation in key 0.
    /// </summary>
    public const byte OP_FORGE = 120;
    /// <summary>
    /// Repair: 1 the item, 0 for all the worn items.
    /// </summary>
    public const byte OP_REPAIR = 121;
    /// <summary>
    /// An item operation on a template: 0 the operation, 1 the template's id.
    /// </summary>
    public const byte OP_ITEM = 122;
    /// <summary>
    /// Bag operations: 1 the item, 2 the count (for wearing, the part; for sorting, 1 the store,
    /// 0 the bag, 1 the warehouse).
    /// </summary>
    public const byte OP_EQUIP = 123;
    public const byte OP_USE = 124;
    public const byte OP_SELL = 126;
    public const byte OP_THROW = 127;
    public const byte OP_SORT = 128;
    /// <summary>
    /// A task line chosen in the NPC dialog: 1 the task, 2 where the hero stands with it.
    /// </summary>
    public const byte OP_TASK = 130;
    /// <summary>
    /// Unlocks the account's next role slot.
    /// </summary>
    public const byte OP_UNLOCK_SLOT = 131;
    /// <summary>
    /// Chat: the request sends a line, the reply brings one (0 the channel, 1 the sender, 2 the
    /// text).
    /// </summary>
    public const byte OP_CHAT = 171;
    /// <summary>
    /// The exchange shop: key 0 is 1 for the list, 2 to buy (1 the good, 2 the count). The list's
    /// reply holds, one entry per good, 1 its id, 2 its sort, 3 its item, 4 the count, 5 the level
    /// and 6 the price in tickets.
    /// </summary>
    public const byte OP_EXCHANGE = 129;
    /// <summary>
    /// The activities: the request names what it is about by its key (101 a sign-in claim, 105
    /// the daily offer, 106 a day activeness award, 107 the first recharge gift, 108 a code, 110 a
    /// reward); the reply carries the sign-in reward (4 to 7), the daily offer (13, 14) and the
    /// first recharge gift (15).
    /// </summary>
    public const byte OP_ACTIVITY = 162;
    /// <summary>
    /// Unlocks the next warehouse row; the reply's key 1 is an ErrorUnlockWarehousepage.
    /// </summary>
    public const byte OP_UNLOCK_WAREHOUSE = 125;
    /// <summary>
    /// The lottery: the request's key 1 is a CODE_LOTTERY_PARAM. The draw's reply holds 1 the box,
    /// 2 its new progress, 3 and 4 the big prize and its count (0 for none), 5 and 6 the prize and
    /// its count, 7 and 8 the ids and counts of every item drawn.
    /// </summary>
    public const byte OP_LOTTERY = 148;
    /// <summary>
    /// Goods bought by item id; see StoreByBaseIDData.
    /// </summary>
    public const byte OP_STOREBYBASEID = 154;
    /// <summary>
    /// Event with an item's new state: 1 the item, 2 its enhance level, 3 whether it is identified.
    /// </summary>
    public const byte EV_ITEM_DETAIL = 3;
    /// <summary>
    /// The bag changes: an item given (1 its template, 2 the count), an item taken (1 the item)
    /// and a stack's new count (1 the item, 2 the count).
    /// </summary>
    public const byte EV_AWARD_ITEM = 4;
    public const byte EV_REMOVE_ITEM = 5;
    public const byte EV_UPDATE_AMOUNT = 6;
    /// <summary>
    /// The hero is on a new map (1 its id), loaded; and the level's end.
    /// </summary>
    public const byte EV_ENTER_SCENE = 7;
    public const byte EV_GAME_END = 8;

    private static Game mInstance;
    public static Game Instance
    {
        get { return mInstance; }
    }

    public bool useTcp = false;
    /// <summary>
    /// In a room with other players.
    /// </summary>
    public bool IsMultiPlayer;
    public string GameServerIP;
    public PhotonPeer Peer;

    void Awake()
    {
        mInstance = this;
        foreach (Dictionary<string, string> row in GameConfig.LoadTable("Settings"))
        {
            if (row["key"] == "GameServerIP")
            {
                GameServerIP = row["value"];
            }
        }
        Peer = new PhotonPeer(this, ConnectionProtocol.Udp);
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    void Update()
    {
        Peer.Service();
    }

    /// <summary>
    /// Connects a new peer to the address, over TCP or UDP as useTcp says.
    /// </summary>
    public void Connect(string address)
    {
        GameServerIP = address;
        Peer = new PhotonPeer(this, useTcp ? ConnectionProtocol.Tcp : ConnectionProtocol.Udp);
        Peer.Connect(address, "Game");
    }

    public void Disconnect()
    {
        Peer.Disconnect();
    }

    public void GameAppExit()
    {
        Disconnect();
        Application.Quit();
    }

    public void SendToServer(byte opCode, Dictionary<byte, object> parameters, bool reliable)
    {
        Peer.OpCustom(opCode, parameters, reliable);
    }

    public void RequestForge(byte op, int itemUID, int material1, int material2, int param)
    {
        Dictionary<byte, object> parameters = new Dictionary<byte, object>();
        parameters.Add(0, op);
        parameters.Add(1, itemUID);
        parameters.Add(2, material1);
        parameters.Add(3, material2);
        parameters.Add(4, param);
        SendToServer(OP_FORGE, parameters, true);
    }

    public void RequestRepair(int itemUID)
    {
        Dictionary<byte, object> parameters = new Dictionary<byte, object>();
        parameters.Add(1, itemUID);
        SendToServer(OP_REPAIR, parameters, true);
    }

    public void RequestItem(ITEM_OP_CODE op, int baseItemID)
    {
        Dictionary<byte, object> parameters = new Dictionary<byte, object>();
        parameters.Add(0, (byte)op);
        parameters.Add(1, baseItemID);
        SendToServer(OP_ITEM, parameters, true);
    }

    public void RequestBagOp(byte op, int itemUID, int count)
    {
        Dictionary<byte, object> parameters = new Dictionary<byte, object>();
        parameters.Add(1, itemUID);
        parameters.Add(2, count);
        SendToServer(op, parameters, true);
    }

    public void RequestExchangeItemList()
    {
        Dictionary<byte, object> parameters = new Dictionary<byte, object>();
        parameters.Add(0, 1);
        SendToServer(OP_EXCHANGE, parameters, true);
    }

    public void RequestBuyExchangeItem(int goodID, int count)
    {
        Dictionary<byte, object> parameters = new Dictionary<byte, object>();
        parameters.Add(0, 2);
        parameters.Add(1, goodID);
        parameters.Add(2, count);
        SendToServer(OP_EXCHANGE, parameters, true);
    }

    public void RequestDayEventAward(int index)
    {
        Dictionary<byte, object> parameters = new Dictionary<byte, object>();
        parameters.Add(106, index);
        SendToServer(OP_ACTIVITY, parameters, true);
    }

    public void RequestUnlockSlot()
    {
        SendToServer(OP_UNLOCK_SLOT, new Dictionary<byte, object>(), true);
    }

    public void RequestAddWarehousepage()
    {
        SendToServer(OP_UNLOCK_WAREHOUSE, new Dictionary<byte, object>(), true);
    }

    public void OnOperationResponse(OperationResponse operationResponse)
    {
        switch (operationResponse.OperationCode)
        {
            case OP_SERVER_STATE:
                WaitDialogData.instance.LoadWaitDictionary(operationResponse.Parameters);
                break;
            case OP_STOREBYBASEID:
                StoreByBaseIDData.LoadDictionary(operationResponse.Parameters);
                break;
            case OP_UNLOCK_WAREHOUSE:
                MultiplayManager.Instance.AddNewEvent(MPETypes.UNLOCK_WAREHOUSEPAGE_OK, (int)operationResponse.Parameters[1]);
                break;
            case OP_EXCHANGE:
                if ((int)operationResponse.Parameters[0] == 1)
                {
                    ExchangeManager.Instance.SetData(ExchangeGoods(operationResponse.Parameters));
                }
                break;
            case OP_ACTIVITY:
                EveryDayRewardData.instance.LoadDictionary(operationResponse.Parameters);
                EveryDayPanelShopData.instance.LoadDictionary(operationResponse.Parameters);
                FirstConsumptionData.instance.LoadDictionary(operationResponse.Parameters);
                MultiplayManager.Instance.AddNewEvent(MPETypes.UPDATE_DAYREWARD_SLOT);
                break;
            case OP_CHAT:
                ChatSystemMain.Instance.CommandCenter(operationResponse.Parameters);
                break;
            case OP_LOTTERY:
                OnLotteryResult(operationResponse.Parameters);
                break;
            case OP_FORGE:
                // The identified item itself comes with the item detail event.
                if ((int)operationResponse.Parameters[0] == (int)ITEM_OP_CODE.ITEM_OP_IDENTIFY)
                {
                    UIEnhancePanel.Instance.IdentifyTip.SetActive(true);
                }
                break;
        }
    }

    public void OnEvent(EventData eventData)
    {
        switch (eventData.Code)
        {
            case RoomEventCode.ENTER_ROOM:
                ((usePhoton)Object.FindObjectOfType(typeof(usePhoton))).EnterRoom(eventData.Parameters);
                IsMultiPlayer = true;
                break;
            case EV_ITEM_DETAIL:
                InvGameItem item = FindItem((int)eventData.Parameters[1]);
                if (item != null)
                {
                    item.EnhancedLevel = (int)eventData.Parameters[2];
                    item.IsIdentify = (int)eventData.Parameters[3];
                    MultiplayManager.Instance.AddNewEvent(MPETypes.ITEM_DETAIL);
                }
                break;
            case common.PktTypeDefine.PKT_SWorldMessage:
                FormatChat.Instance.ProcessEventData(eventData);
                break;
            case EV_ENTER_SCENE:
                Hero.MyHero.SceneMapId = (int)eventData.Parameters[1];
                MultiplayManager.Instance.AddNewEvent(MPETypes.SCENE_PRE_LOAD_FINISH);
                break;
            case EV_GAME_END:
                GameEnd end = (GameEnd)Object.FindObjectOfType(typeof(GameEnd));
                if (end != null)
                {
                    end.OnMsgGameEnd();
                }
                break;
            case EV_AWARD_ITEM:
                InvGameItem award = InvGameItem.createNewItem((int)eventData.Parameters[1], 0, false);
                award.CountOfStack = (int)eventData.Parameters[2];
                Hero.MyHero.PickupDropItem(award, true);
                MultiplayManager.Instance.AddNewEvent(MPETypes.AWARD_ITEM);
                break;
            case EV_REMOVE_ITEM:
                Hero.MyHero.HeroBackpack.RemoveItem((int)eventData.Parameters[1]);
                MultiplayManager.Instance.AddNewEvent(MPETypes.REMOVE_ITEM);
                break;
            case EV_UPDATE_AMOUNT:
                FindItem((int)eventData.Parameters[1]).CountOfStack = (int)eventData.Parameters[2];
                MultiplayManager.Instance.AddNewEvent(MPETypes.UPDATE_AMOUNT);
                break;
        }
    }

    /// <summary>
    /// A draw's prizes: the pot shows the big prize, else the prize, when it stops; the result page
    /// lists all; a big prize goes into the history.
    /// </summary>
    private void OnLotteryResult(Dictionary<byte, object> parameters)
    {
        int box = (int)parameters[1];
        int progress = (int)parameters[2];
        if (box == 1) Hero.MyHero.SearchingTroughCopper = progress;
        else if (box == 2) Hero.MyHero.SearchingTroughSilver = progress;
        else Hero.MyHero.SearchingTroughGold = progress;
        CenterIcon.Instace.IsBig_ItemUID = (int)parameters[3];
        CenterIcon.Instace.IsBig_ItemCount = (int)parameters[4];
        CenterIcon.Instace.IsBigIcon = (byte)(CenterIcon.Instace.IsBig_ItemUID > 0 ? 1 : 0);
        CenterIcon.Instace.ItemUID = (int)parameters[5];
        CenterIcon.Instace.ItemCount = (int)parameters[6];
        int[] ids = (int[])parameters[7];
        int[] counts = (int[])parameters[8];
        GameUIGaQia gaqia = GameUIGaQia.Instance;
        gaqia.Result_Item.Clear();
        for (int i = 0; i < ids.Length; i++)
        {
            gaqia.Result_Item.Add(new KeyValuePair<int, int>(ids[i], counts[i]));
        }
        if (CenterIcon.Instace.IsBig_ItemUID > 0)
        {
            gaqia.HistoryIcons.Add(new KeyValuePair<string, int>(Hero.MyHero.HeroName, CenterIcon.Instace.IsBig_ItemUID));
            gaqia.SixSecond();
        }
    }

    /// <summary>
    /// The shop list's goods, each a table of NET_EXCHANGE keys.
    /// </summary>
    private System.Collections.Hashtable ExchangeGoods(Dictionary<byte, object> parameters)
    {
        NET_EXCHANGE[] keys = { NET_EXCHANGE.GOOD_ID, NET_EXCHANGE.ITEM_SORT, NET_EXCHANGE.BASE_ITEM_ID, NET_EXCHANGE.ITEM_AMOUNT, NET_EXCHANGE.ITEM_LEVEL, NET_EXCHANGE.ITEM_TICKETCOUNT };
        System.Collections.Hashtable goods = new System.Collections.Hashtable();
        for (int i = 0; i < ((int[])parameters[1]).Length; i++)
        {
            System.Collections.Hashtable good = new System.Collections.Hashtable();
            for (int k = 0; k < keys.Length; k++)
            {
                good[(byte)keys[k]] = ((int[])parameters[(byte)(k + 1)])[i];
            }
            goods[i] = good;
        }
        return goods;
    }

    /// <summary>
    /// The hero's item with that id, in the bag or worn.
    /// </summary>
    private InvGameItem FindItem(int itemUID)
    {
        for (int i = 0; i < Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i++)
        {
            InvGameItem item = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
            if (item != null && item.ItemUID == itemUID)
            {
                return item;
            }
        }
        foreach (InvGameItem item in Hero.MyHero.myRoleData.Equipments)
        {
            if (item != null && item.ItemUID == itemUID)
            {
                return item;
            }
        }
        return null;
    }
}
