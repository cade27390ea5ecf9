using UnityEngine;

/// <summary>
/// The settings page.
/// </summary>
public class GameUISettings : UIScreen<GameUISettings>
{
    /// <summary>
    /// The frame rate is lowered to save power.
    /// </summary>
    public static bool mAutoFps;

    public void SetAutoFps(bool bAuto)
    {
        mAutoFps = bAuto;
        Application.targetFrameRate = bAuto ? 30 : 60;
    }
}
