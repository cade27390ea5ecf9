/*
 * Turns world-message server events into chat box lines. Only events with the world-message packet
 * code are read, and only the revive-time notice type builds a message, formatted from a localized
 * template as minutes or seconds. The lazily created singleton holds no state.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using ExitGames.Client.Photon;
using common;

public class FormatChat
{
    static FormatChat m_Instance;
    public static FormatChat Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new FormatChat();
            }
            return m_Instance;
        }
    }

    public void ProcessEventData(EventData eventData)
    {
        if (eventData.Code != PktTypeDefine.PKT_SWorldMessage)
        {
            return;
        }
        byte cType = (byte)eventData[(byte)AttributeType.Attr_ByteA];
        string cmsg = string.Empty;

        byte CLStyle = 0;
        switch (cType)
        {
        case (byte)ChatDefine.Notcie_ReviveTime:
        {
            int iN = (int)eventData[(byte)AttributeType.Attr_IntA];
            CLStyle = (byte)eventData[(byte)AttributeType.Attr_ByteB];
            // Values of 60 or more are shown in whole minutes by integer division; for example,
            // 150 becomes 2. Values from 0 to 59 stay in seconds. Negative values leave the
            // message empty, so nothing is shown.
            if (iN >= 60)
            {
                iN = iN / 60;
                cmsg = string.Format(GameConfig.GetString("FORMATCHAT_WILDM"), iN);
            }
            else if (iN >= 0)
            {
                cmsg = string.Format(GameConfig.GetString("FORMATCHAT_WILDS"), iN);
            }
        }
        break;
        }
        if (cmsg != string.Empty && GameUIHUDChatBox.Instance != null)
        {
            GameUIHUDChatBox.Instance.ShowAA(cmsg, CLStyle, string.Empty, string.Empty, 0);
        }
    }
}
