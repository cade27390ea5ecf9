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
    /// Goods bought by item id; see StoreByBaseIDData.
    /// </summary>
    public const byte OP_STOREBYBASEID = 154;
    /// <summary>
    /// Event with an item's new state: 1 the item, 2 its enhance level, 3 whether it is identified.
    /// </summary>
    public const byte EV_ITEM_DETAIL = 3;

    private static Game mInstance;
    public static Game Instance
    {
        get { return mInstance; }
    }

    public bool useTcp = false;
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
            case EV_ITEM_DETAIL:
                InvGameItem item = FindItem((int)eventData.Parameters[1]);
                if (item != null)
                {
                    item.EnhancedLevel = (int)eventData.Parameters[2];
                    item.IsIdentify = (int)eventData.Parameters[3];
                    MultiplayManager.Instance.AddNewEvent(MPETypes.ITEM_DETAIL);
                }
                break;
        }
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
