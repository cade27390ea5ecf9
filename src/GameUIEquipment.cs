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
    /// What the item's enhance level adds to its defence, or else to its attack; 0 when not enhanced.
    /// </summary>
    public int GetAtkDefValue_B(InvGameItem item)
    {
        return EnhanceCalculate.Instance.GetAtkDefValue_B(item) - (item.DefValue > 0 ? item.DefValue : item.Atkvalue);
    }
}
