/*
 * Shows or hides the big map panel, switches RadarMap between its big and mini map to match, and
 * fills the map name from the scene config of the player's current scene when the big map opens.
 */
using UnityEngine;

public class GameUIMapRadar : MonoBehaviour
{
    private static GameUIMapRadar mInstance;
    public Transform m_mapRadarTopLeftPos;
    public Transform m_mapRadarBottomRightPos;
    //大地图位置
    public GameObject m_bigMapUI;
    public UILabel m_mapName;

    public static GameUIMapRadar Instance
    {
        get
        {
            return mInstance;
        }
    }

    public void SetBigMapShow(bool bValue)
    {
        // Acts only on a change of state, so repeated calls with the same value do nothing,
        // including the Start call when the panel is already inactive in the scene.
        if (m_bigMapUI.activeSelf != bValue)
        {
            m_bigMapUI.SetActive(bValue);
            if (bValue == true)
            {
                //大地图
                if (RadarMap.Instance != null)
                {
                    RadarMap.Instance.ShowBigMap();
                }
                //地图名字
                if (m_mapName != null)
                {
                    SceneInfo si = GameConfig.Instance.SceneInfoConfigs.FindSceneInfo(Hero.MyHero.SceneMapId);
                    if (si != null)
                    {
                        // If no scene info matches the id, the label keeps its previous text.
                        m_mapName.text = si.m_DescName;
                    }
                }
            }
            else
            {
                //小地图
                if (RadarMap.Instance != null)
                {
                    RadarMap.Instance.ShowMiniMap();
                }
            }
        }
    }
    void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    // Use this for initialization
    void Start()
    {
        SetBigMapShow(false);
    }

}
