using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The chat box of the HUD: the lines received, each in its channel's colour; the line to send, on
/// the chosen channel; the lines sent, which browsing up brings back. It is shown whole or
/// minimised.
/// </summary>
public class GameUIHUDChatBox : MonoBehaviour
{
    public static GameUIHUDChatBox Instance;
    public GameObject m_maxRoot;
    public UILabel m_lblChat;
    public UILabel m_lblChannel;
    public UIInput m_input;
    public GameObject chooseChannel;

    private ChatHistory m_Lines = new ChatHistory();
    private ChatHistory m_Sent = new ChatHistory();
    private WG_share_data.ChannelInfo m_Channel = WG_share_data.ChannelInfo.WORLD;
    private string m_Oneself = string.Empty;
    private bool m_bRefreshChatUp;

    void Awake()
    {
        Instance = this;
        chooseChannel.SetActive(false);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void SetMin(bool bMin)
    {
        m_maxRoot.SetActive(!bMin);
    }

    public void DoMinAndMax()
    {
        SetMin(m_maxRoot.activeSelf);
    }

    /// <summary>
    /// Adds a line: the sender and the text, or a notice alone, in the colour of its channel.
    /// </summary>
    public void ShowAA(string name, byte chatType, string text, string qqLink, int authority)
    {
        string line = text == string.Empty ? name : name + ": " + text;
        m_Lines.AddHistory(WG_share_data.GetColorByChannelInfo((WG_share_data.ChannelInfo)chatType) + line + "[-]");
        m_lblChat.text = string.Join("\n", m_Lines.Historys.ToArray());
    }

    /// <summary>
    /// Sends the typed line on the channel (key 0), with the hero's name (1), the text (2) and, on
    /// the private channel, the one it is for (5).
    /// </summary>
    public void SendText()
    {
        string text = m_input.text;
        if (text == string.Empty)
        {
            return;
        }
        Dictionary<byte, object> dict = new Dictionary<byte, object>();
        dict.Add(0, (int)m_Channel);
        dict.Add(1, Hero.MyHero.HeroName);
        dict.Add(2, text);
        if (m_Channel == WG_share_data.ChannelInfo.ONESELF)
        {
            dict.Add(5, m_Oneself);
        }
        ChatSystemMain.Instance.SendCmd(dict);
        m_Sent.AddHistory(text);
        m_bRefreshChatUp = true;
        m_input.text = string.Empty;
    }

    public void Select_1() { SelectChannel(WG_share_data.ChannelInfo.WORLD); }
    public void Select_2() { SelectChannel(WG_share_data.ChannelInfo.TEAM); }
    public void Select_3() { SelectChannel(WG_share_data.ChannelInfo.TROOPS); }
    public void Select_4() { SelectChannel(WG_share_data.ChannelInfo.LEGION); }
    public void Select_5() { SelectChannel(WG_share_data.ChannelInfo.LOCALE); }
    public void Select_6() { SelectChannel(WG_share_data.ChannelInfo.TRADE); }
    public void Select_7() { SelectChannel(WG_share_data.ChannelInfo.ONESELF); }

    /// <summary>
    /// The one the private channel talks to.
    /// </summary>
    public void setOneself(string name)
    {
        m_Oneself = name;
    }

    /// <summary>
    /// Brings back the sent line of that index into the line to send.
    /// </summary>
    public void chatUpEvent(int index)
    {
        m_input.text = m_Sent.Historys[index];
    }

    /// <summary>
    /// The index of the last line sent; -1 before any.
    /// </summary>
    public int getCurrentChatCount()
    {
        return m_Sent.Historys.Count - 1;
    }

    public bool getRefreshChatUp()
    {
        return m_bRefreshChatUp;
    }

    public void setRefreshChatUp(bool bValue)
    {
        m_bRefreshChatUp = bValue;
    }

    private void SelectChannel(WG_share_data.ChannelInfo channel)
    {
        m_Channel = channel;
        chooseChannel.SetActive(false);
        string name = channel == WG_share_data.ChannelInfo.ONESELF ? m_Oneself : GameConfig.GetString(channel.ToString());
        m_lblChannel.text = WG_share_data.GetColorByChannelInfo(channel) + name + "[-]";
    }
}
