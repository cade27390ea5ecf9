using UnityEngine;

/// <summary>
/// On the table of item detail rows: stops the rows' tweens, so the table lays them out where they stand.
/// </summary>
public class UIDetailDisableTween : MonoBehaviour
{
    public void DisableTween(InvGameItem item)
    {
        foreach (UITweener tween in GetComponentsInChildren<UITweener>())
        {
            tween.enabled = false;
        }
    }
}
