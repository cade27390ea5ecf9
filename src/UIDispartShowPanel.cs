/*
 * Left side of the dismantle view. Initialize, run from Start, shows the explanation and hides the
 * dismantle and detail parts. An ITEM_DETAIL multiplayer event redraws the detail for UIFixPanel's
 * selected item while that detail is visible. Awake subscribes to the event and publishes the
 * instance, and OnDestroy undoes both.
 */
using UnityEngine;

using Module.Log;

public class UIDispartShowPanel : MonoBehaviour
{
    public GameObject LeftShow_Dispart;
    public GameObject LeftShow_explain;
    public GameObject Data_NorDetail;

    public static UIDispartShowPanel mInstance;
    public static UIDispartShowPanel Instance
    {
        get { return mInstance; }
    }
    void Awake()
    {
        mInstance = this;
        MultiplayManager.Instance.onMPEvent += OnMPEventHandler;
    }

    void Start()
    {
        Initialize();
    }

    void OnDestroy()
    {
        MultiplayManager.Instance.onMPEvent -= OnMPEventHandler;
        mInstance = null;
    }


    void OnMPEventHandler(MPEventArgs args)
    {
        MPETypes eType = args.Type;

        switch (eType)
        {
            case MPETypes.ITEM_DETAIL:
                {
                    // Events that arrive while the detail is hidden or nothing is selected are
                    // ignored.
                    if (Data_NorDetail.activeSelf)
                    {
                        if (UIFixPanel.Instance.kItem != null)
                        {
                            Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(UIFixPanel.Instance.kItem, false);
                        }
                    }
                }
                break;
            default:
                break;
        }
    }

    public void Initialize()
    {
        LeftShow_Dispart.SetActive(false);
        LeftShow_explain.SetActive(true);
        Data_NorDetail.SetActive(false);
    }
}
