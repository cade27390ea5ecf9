using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The room link: the other players in the room, by actor number.
/// </summary>
public class usePhoton : MonoBehaviour
{
    private Dictionary<int, ShadowPlayer> m_ShadowPlayers = new Dictionary<int, ShadowPlayer>();

    public Dictionary<int, ShadowPlayer> GetShadowPlayer()
    {
        return m_ShadowPlayers;
    }

    /// <summary>
    /// A player enters the room: 2 its actor number, 4 its role type, 11 its dressing models. Its
    /// model is built from its login data under a new object of this link.
    /// </summary>
    public void EnterRoom(Dictionary<byte, object> parameters)
    {
        Player player = new Player((int)parameters[RoomEventParam.OBJ_ID]);
        player.RoleType = (int)parameters[RoomEventParam.OBJ_DATA];
        player.myRoleData.DressingModels = (int[])parameters[RoomEventParam.OBJ_ITEM];
        GameObject go = new GameObject("Player" + player.PlayerID);
        go.transform.parent = transform;
        InGameDummy dummy = go.AddComponent<InGameDummy>();
        dummy.mDummyPosition = go.transform;
        RoleLoginData data = player.GenerateLoginData();
        dummy.SetRoleData(data.RoleType, data.Sex, data.ModelIDs);
        ShadowPlayer shadow = new ShadowPlayer();
        shadow.m_controller = go.AddComponent<PlayerController>();
        m_ShadowPlayers[player.PlayerID] = shadow;
    }
}
