using UnityEngine;

/// <summary>
/// The minimap in the corner of the screen: the anchors of its map view.
/// </summary>
public class GameUIMiniMap : MonoBehaviour
{
    public static GameUIMiniMap Instance;
    public Transform m_mapRadarTopLeftPos;
    public Transform m_mapRadarBottomRightPos;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
