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
}
