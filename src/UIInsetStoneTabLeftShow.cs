using UnityEngine;

/// <summary>
/// The left side of a gem screen tab T: its explanation, or the details of the item selected on
/// the tab, which an item detail message redraws.
/// </summary>
public abstract class UIInsetStoneTabLeftShow<T> : MonoBehaviour where T : UIInsetStoneTabLeftShow<T>
{
    public static T Instance;
    public GameObject LeftShow_explain;
    public GameObject Data_NorDetail;

    /// <summary>
    /// The view shown once an item is selected.
    /// </summary>
    protected abstract GameObject NormalView { get; }

    protected virtual InvGameItem SelectedItem
    {
        get { return UIInsetStonePanel.Instance.kItem_equip; }
    }

    void Awake()
    {
        Instance = (T)this;
        MultiplayManager.Instance.onMPEvent += OnMPEventHandler;
    }

    void OnDestroy()
    {
        MultiplayManager.Instance.onMPEvent -= OnMPEventHandler;
        Instance = null;
    }

    void OnMPEventHandler(MPEventArgs args)
    {
        if (args.Type == MPETypes.ITEM_DETAIL && Data_NorDetail.activeSelf && SelectedItem != null)
        {
            Data_NorDetail.GetComponent<UIEquipProperty>().ShowItemDetails(SelectedItem, false);
        }
    }

    public void Initialize()
    {
        NormalView.SetActive(false);
        LeftShow_explain.SetActive(true);
        Data_NorDetail.SetActive(false);
    }
}
