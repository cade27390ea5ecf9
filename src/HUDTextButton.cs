/*
 * Routes a click on a chat-box button to the GameUIHUDChatBox singleton, choosing the action from
 * the button's E_TYPE value. One component type serves every chat button. Each instance differs
 * only in m_type, and all shared state lives in the chat box.
 */
using Games.GlobeDefine;
using Games.MagicBox;

using UnityEngine;


/// <summary>
/// 按钮脚本控制
/// </summary>
public class HUDTextButton : MonoBehaviour
{
    public enum E_TYPE
    {
        SHOWHIDE,//显示与隐藏
        CHANNEL,//切换聊天频道
        SENDTEXT,//点击发送聊天
        CHOOSECHANNEL,
        CHANNEL_1,
        CHANNEL_2,
        CHANNEL_3,
        CHANNEL_4,
        CHANNEL_5,
        CHANNEL_6,
        CHANNEL_7
    };

    /// <summary>
    /// Public, so each button object carries its own action choice. The value picks the branch
    /// taken in OnClick.
    /// </summary>
    public E_TYPE m_type;
	
    private void OnClick()
    {
        switch (m_type)
        {
            case E_TYPE.SHOWHIDE:
                GameUIHUDChatBox.Instance.DoMinAndMax();
                break;
            // CHANNEL has no action here, so a click on such a button does nothing.
            case E_TYPE.CHANNEL:
                break;
            case E_TYPE.SENDTEXT:
                GameUIHUDChatBox.Instance.SendText();
                break;
            case E_TYPE.CHOOSECHANNEL:
                // Flips the channel list between shown and hidden: active becomes inactive and the
                // reverse.
                GameUIHUDChatBox.Instance.chooseChannel.SetActive(GameUIHUDChatBox.Instance.chooseChannel.activeSelf ? false : true);
                break;
            case E_TYPE.CHANNEL_1:
                GameUIHUDChatBox.Instance.Select_1();
                break;
            case E_TYPE.CHANNEL_2:
                GameUIHUDChatBox.Instance.Select_2();
                break;
            case E_TYPE.CHANNEL_3:
                GameUIHUDChatBox.Instance.Select_3();
                break;
            case E_TYPE.CHANNEL_4:
                GameUIHUDChatBox.Instance.Select_4();
                break;
            case E_TYPE.CHANNEL_5:
                GameUIHUDChatBox.Instance.Select_5();
                break;
            case E_TYPE.CHANNEL_6:
                GameUIHUDChatBox.Instance.Select_6();
                break;
            case E_TYPE.CHANNEL_7:
                GameUIHUDChatBox.Instance.Select_7();
                break;
        }
    }
}
