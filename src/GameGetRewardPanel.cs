using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The page where the rewards earned are taken.
/// </summary>
public class GameGetRewardPanel : MonoBehaviour
{
    public static GameGetRewardPanel Instance;
    public GameObject m_rootUI;
    /// <summary>
    /// The reward the player chose to take.
    /// </summary>
    public int Btn_Status;

    void Awake()
    {
        Instance = this;
        m_rootUI.SetActive(false);
    }

    /// <summary>
    /// Asks the server for the chosen reward (key 110 of op 162).
    /// </summary>
    public void GetComfirm(int nStatus)
    {
        Dictionary<byte, object> fields = new Dictionary<byte, object>();
        fields.Add(110, nStatus);
        Game.Instance.SendToServer(Game.OP_ACTIVITY, fields, true);
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
