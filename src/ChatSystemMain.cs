/*
 * Unpacks an incoming chat dictionary and forwards its fields to the chat box, and sends outgoing
 * chat dictionaries to the server under the chat operation code. Awake stores the latest instance
 * as the static singleton.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChatSystemMain : MonoBehaviour
{
    private static ChatSystemMain _Instance = null;
    public static ChatSystemMain Instance { get { return _Instance; } }
    void Awake()
    {
        _Instance = this;
    }
    public void CommandCenter(Dictionary<byte, object> dict)
    {
        if (dict == null)
        {
            return;
        }
        // An empty dictionary is ignored silently. Keys 0 to 2 are required. Keys 3 and 4 are
        // optional and default to an empty string and zero.
        if (dict.Count > 0)
        {
            if (!dict.ContainsKey((byte)0))//聊天类型
            {
                return;
            }
            if (!dict.ContainsKey((byte)1))//发送者名字
            {
                return;
            }
            if (!dict.ContainsKey((byte)2))//发送的内容
            {
                return;
            }
            // The values must be boxed as exactly int, string and string; a type mismatch throws
            // InvalidCastException rather than skipping the message.
            int nType = (int)dict[(byte)0];
            string sName = (string)dict[(byte)1];
            string sText = (string)dict[(byte)2];
            string qqLink = string.Empty;
            if (dict.ContainsKey((byte)3))//玩家QQ
            {
                qqLink = (string)dict[(byte)3];
            }
            int nAuthority = 0;
            if (dict.ContainsKey((byte)4))//玩家G权限
            {
                nAuthority = (int)dict[(byte)4];
            }

            if (GameUIHUDChatBox.Instance != null)
            {
                // The type is narrowed to a byte here, so only its low eight bits are kept; for
                // example, 257 becomes 1.
                GameUIHUDChatBox.Instance.ShowAA(sName, (byte)nType, sText, qqLink, nAuthority);
            }
        }
    }

    public void SendCmd(Dictionary<byte, object> dict)
    {
        Game.Instance.SendToServer(Game.OP_CHAT, dict, false);
    }
}
