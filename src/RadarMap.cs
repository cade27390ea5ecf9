/*
 * Sets up the mini map and big map cameras with UIViewport components and switches between the two
 * map objects. Start adds the viewports and a Radar component while both cameras are disabled,
 * waits two seconds, then enables the cameras and copies the screen rectangle corners from the
 * mini map and big map UI singletons. The static Instance tracks enable state and is null while
 * the component is disabled or destroyed.
 */
using common;
using scene;
using System.Collections;
using UnityEngine;

public class RadarMap : MonoBehaviour {

    public GameObject m_BigMap;
    public GameObject m_MiniMap;

    public Camera m_UiCamera;
    public Camera m_bigmapCamera;

    UIViewport m_viewport;
    UIViewport m_bigViewport;

    static RadarMap mInstance = null;
    public static RadarMap Instance { get { return mInstance; } }

    /// <summary>
    /// All setup is skipped when m_UiCamera is unset, and it relies on m_BigMap carrying a Camera
    /// component.
    /// </summary>
    IEnumerator Start()
    {
        if (m_UiCamera)
        {
            m_bigmapCamera = m_BigMap.GetComponent(typeof(Camera)) as Camera;
            m_UiCamera.enabled = false;
            m_UiCamera.transform.transform.localPosition = new Vector3(0, 0, 0);
            m_viewport = m_UiCamera.gameObject.AddComponent(typeof(UIViewport)) as UIViewport;
            m_bigmapCamera.enabled = false;
            m_bigmapCamera.gameObject.AddComponent(typeof(Radar));
            m_bigViewport = m_bigmapCamera.gameObject.AddComponent(typeof(UIViewport)) as UIViewport;
            m_bigViewport.mCam = m_bigmapCamera;

            // Both cameras stay disabled during the wait, so neither renders before its viewport
            // has corner positions.
            yield return new WaitForSeconds(2.0f);

            m_UiCamera.enabled = true;
            m_viewport.sourceCamera = UICamera.mainCamera;
            m_viewport.topLeft = GameUIMiniMap.Instance.m_mapRadarTopLeftPos;
            m_viewport.bottomRight = GameUIMiniMap.Instance.m_mapRadarBottomRightPos;
            m_viewport.LateUpdateEX();

            m_bigmapCamera.enabled = true;
            m_bigViewport.sourceCamera = UICamera.mainCamera;
            m_bigViewport.topLeft = GameUIMapRadar.Instance.m_mapRadarTopLeftPos;
            m_bigViewport.bottomRight = GameUIMapRadar.Instance.m_mapRadarBottomRightPos;
            m_bigViewport.LateUpdateEX();
        }
    }

    void OnDisable()
    {
        mInstance = null;
    }

    void OnEnable()
    {
        mInstance = this;
    }
    void OnDestroy()
    {
        mInstance = null;
    }

    public void ShowBigMap()
    {
        // The icon size is reset for the map about to be shown: true for the big map, false for
        // the mini map.
        RadarObject.Instance.ResetRadarIconSize(true);
        m_BigMap.SetActive(true);
        m_MiniMap.SetActive(false);
    }

    public void ShowMiniMap()
    {
        RadarObject.Instance.ResetRadarIconSize(false);
        m_BigMap.SetActive(false);
        m_MiniMap.SetActive(true);
    }

    public void HideAllMap()
    {
        m_BigMap.SetActive(false);
        m_MiniMap.SetActive(false);
    }
}
