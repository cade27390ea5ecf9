using UnityEngine;

/// <summary>
/// The character's equipment window.
/// </summary>
public class GameUIEquipment : MonoBehaviour
{
    public static GameUIEquipment Instance;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// What the item's enhance level adds to its attack, or to its defence; 0 when not enhanced.
    /// </summary>
    public int GetAtkDefValue_B(InvGameItem item)
    {
        EnhancePercent.Data data;
        if (!EnhancePercent.m_Enhance_P.TryGetValue(item.EnhancedLevel, out data))
        {
            return 0;
        }
        if (item.DefValue > 0)
        {
            return Hero.WaterRule(item.DefValue, data.m_DefWaterRule) - item.DefValue;
        }
        return Hero.WaterRule(item.Atkvalue, data.m_AtkWaterRule) - item.Atkvalue;
    }
}
