using UnityEngine;

/// <summary>
/// The first recharge gift's page, with its reward list and bag-full dialogs.
/// </summary>
public class FirstConsumptionBox : MonoBehaviour
{
    public static FirstConsumptionBox instance;
    public GameObject m_rewardList;
    public GameObject m_packFull;

    void Awake()
    {
        instance = this;
        m_rewardList.SetActive(false);
        m_packFull.SetActive(false);
    }

    void OnDestroy()
    {
        instance = null;
    }

    public void SetDialog(bool bShow, FirstConsumptionType type)
    {
        (type == FirstConsumptionType.rewardList ? m_rewardList : m_packFull).SetActive(bShow);
    }
}
