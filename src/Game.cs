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

    public void OnOperationResponse(OperationResponse operationResponse)
    {
        switch (operationResponse.OperationCode)
        {
            case OP_SERVER_STATE:
                WaitDialogData.instance.LoadWaitDictionary(operationResponse.Parameters);
                break;
        }
    }

    public void OnEvent(EventData eventData)
    {
    }
}
