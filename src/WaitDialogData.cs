/*
 * Lazily created singleton that turns the server's login-queue data into a waiting message on the
 * login screen.
 */
using System.Collections.Generic;

public class WaitDialogData
{
    //指令类型
    private enum SERVERSTATE_OP_CODE : byte
    {
        NONE = 0,
        OP_SERVER_STATE = 1,
        OP_WAITING_PEOPLE = 2//排队人数 
    }

    private static WaitDialogData mInstance = null;
    public static WaitDialogData instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new WaitDialogData();
            }
            return mInstance;
        }
    }
    public void LoadWaitDictionary(Dictionary<byte, object> dict)
    {
        // Reads the count under key 2. A missing key or a value that is not a boxed int throws
        // here.
        int nCurrentWaitCount = (int)dict[(byte)SERVERSTATE_OP_CODE.OP_WAITING_PEOPLE];
        // A zero queue, or no login root, shows nothing. A count of 15 formats WAIT_TIP with "15".
        if (nCurrentWaitCount > 0 && GameLoginRoot.Instance != null)
        {
            string strMessage = string.Format(GameConfig.GetString("WAIT_TIP"), nCurrentWaitCount.ToString());
            GameLoginRoot.Instance.ShowLoad(strMessage);
        }
    }
    
}
