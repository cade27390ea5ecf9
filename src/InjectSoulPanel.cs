using UnityEngine;

/// <summary>
/// The inject soul tab: one row per property, in the order of the property ids, of which the
/// player chooses one.
/// </summary>
public class InjectSoulPanel : MonoBehaviour
{
    public static InjectSoulPanel Instance;
    public injectSlot[] m_PropertySlots;
    public int m_propertyID;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// Names each row's property and drops the choice.
    /// </summary>
    public void RefreshDate()
    {
        for (int i = 0; i < m_PropertySlots.Length; i++)
        {
            m_PropertySlots[i].m_propertyID = i + 1;
            m_PropertySlots[i].m_Label.text = string.Format(GameConfig.GetString(((EQUIP_PROPERTY)(i + 1)).ToString()), string.Empty);
        }
        m_propertyID = 0;
        DisablePropertyCheck();
    }

    public void DisablePropertyCheck()
    {
        foreach (injectSlot slot in m_PropertySlots)
        {
            slot.m_checker.spriteName = "mpRoomTitle";
        }
    }
}
