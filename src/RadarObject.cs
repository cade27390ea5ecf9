using UnityEngine;

/// <summary>
/// The icons the radar shows on the map: drawn larger on the big map than on the minimap.
/// </summary>
public class RadarObject : MonoBehaviour
{
    private const float BigMapIconScale = 2f;

    public static RadarObject Instance;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void ResetRadarIconSize(bool bBigMap)
    {
        float scale = bBigMap ? BigMapIconScale : 1f;
        foreach (Transform icon in transform)
        {
            icon.localScale = new Vector3(scale, scale, 1f);
        }
    }
}
