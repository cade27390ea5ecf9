/*
 * Asks the player to confirm cancelling the download and, on yes, exits the application.
 */
using UnityEngine;

public class DownloadCancelButton : MonoBehaviour 
{
    void OnClick()
    {
        GameUIMessageBox.DoMessageBox(GameConfig.GetString("UPDATE_DOWNLOAD_CANCEL"), HandleOK);
    }

    bool HandleOK(bool bYes)
    {
        if (bYes)
        {
            Game.Instance.GameAppExit();
        }
        return true;
    }

}
