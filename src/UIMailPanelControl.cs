using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The mail page: the bag's items that can be attached, the one chosen and its icon to send.
/// </summary>
public class UIMailPanelControl : MonoBehaviour
{
    public static UIMailPanelControl Instance;
    public GameObject UIRootMailpanel;
    public GameObject panel_mailitemshow;
    public IconToSend m_sendIcon;
    private InvGameItem m_SendKitem;

    void Awake()
    {
        Instance = this;
        UIRootMailpanel.SetActive(false);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void SetShow(bool bValue)
    {
        UIRootMailpanel.SetActive(bValue);
    }

    /// <summary>
    /// The bag's cells, by index; null for an empty one.
    /// </summary>
    public Dictionary<int, InvGameItem> sendthings_item
    {
        get
        {
            Dictionary<int, InvGameItem> items = new Dictionary<int, InvGameItem>();
            for (int i = 0; i < Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i++)
            {
                items[i] = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
            }
            return items;
        }
    }

    /// <summary>
    /// The attachment chosen, shown on the send icon.
    /// </summary>
    public InvGameItem SendKitem
    {
        get { return m_SendKitem; }
        set
        {
            m_SendKitem = value;
            if (value != null)
            {
                m_sendIcon.setdate(value);
            }
        }
    }

    public void DisableUImailSlot()
    {
        foreach (UIsendmailSlot slot in UIRootMailpanel.GetComponentsInChildren<UIsendmailSlot>())
        {
            slot.UIcheck.enabled = false;
        }
    }
}
