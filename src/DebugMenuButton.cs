/*
 * Debug menu button whose action depends on its mType: one type grants a talent point, one adds
 * gold, and six feed a digit into a shared sequence. When the last eight digits entered match one
 * of two stored numbers, an input box lets the user reconnect to a typed server over TCP or UDP.
 */
using UnityEngine;

public class DebugMenuButton : MonoBehaviour
{
    public enum E_TYPE
    {
        CREATEITEM      = 0,
        CLOSEUI         = 1,
        OPENUI          = 2,
        GIVEMETALENTPOINT = 3,
        SHOWMETHEMONEY  = 4,
        CHEATCODE1      = 5,
        CHEATCODE2      = 6,
        CHEATCODE3      = 7,
        CHEATCODE4      = 8,
        CHEATCODE5      = 9,
        CHEATCODE6      = 10

    }


    public E_TYPE			mType;

    /// <summary>
    /// Static, so digits pressed on different buttons build one shared sequence.
    /// </summary>
    static int nCheatValue = 0;
    int tcpLink = 46513261;
    int udpLink = 46562311;
    void OnClick()
    {
        switch (mType)
        {
            case E_TYPE.GIVEMETALENTPOINT:
                // The talent screen is reset only if it currently exists.
                Hero.MyHero.RemainTalentPoint++;
                if (GameUITalent.Instance != null)
                {
                    GameUITalent.Instance.Reset();
                }
                break;
            case E_TYPE.SHOWMETHEMONEY:
                Hero.MyHero.AddGold(100);
                break;
            case E_TYPE.CHEATCODE1:
                CheatCodeCheck(1);
                break;
            case E_TYPE.CHEATCODE2:
                CheatCodeCheck(2);
                break;
            case E_TYPE.CHEATCODE3:
                CheatCodeCheck(3);
                break;
            case E_TYPE.CHEATCODE4:
                CheatCodeCheck(4);
                break;
            case E_TYPE.CHEATCODE5:
                CheatCodeCheck(5);
                break;
            case E_TYPE.CHEATCODE6:
                CheatCodeCheck(6);
                break;
        }
    }

    /// <summary>
    /// Appends big as the lowest digit and keeps the last eight: 12345678 becomes 123456780, then
    /// 23456780, then 23456783 for 3. Values stay below 100000006, so the multiply cannot overflow.
    /// </summary>
    void CheatCodeCheck(int big)
    {
        nCheatValue *= 10;
        nCheatValue = nCheatValue % 100000000;
        nCheatValue += big;
        if (nCheatValue == tcpLink)
        {
            // On confirm the transport flag is set before disconnecting and entering the typed
            // server; the callback returns true either way.
            GameUIMessageBox.DoInputBox("ServerIP TCPLINK", delegate(bool bYes, string content)
            {
                if (bYes)
                {
                    Game.Instance.useTcp = true;
                    Game.Instance.Disconnect();
                    GameLoginRoot.Instance.EnterGameServer(content, "TCP");
                }
                return true;
            }
                , "sure", Game.Instance.GameServerIP, INPUT_TYPE.NullType);
        }
        else if (nCheatValue == udpLink)
        {
            GameUIMessageBox.DoInputBox("ServerIP UDPLINK", delegate(bool bYes, string content)
            {
                if (bYes)
                {
                    Game.Instance.useTcp = false;
                    Game.Instance.Disconnect();
                    GameLoginRoot.Instance.EnterGameServer(content, "UDP");
                }
                return true;
            }
                , "sure", "192.168.1.253:5055", INPUT_TYPE.NullType);
        }
    }
}
