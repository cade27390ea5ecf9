using UnityEngine;

/// <summary>
/// The hero's worn equipment, as the equipment window shows it.
/// </summary>
public class InvEquipment : MonoBehaviour
{
    /// <summary>
    /// Whether the hero can wear the item: equipment of a class the hero is.
    /// </summary>
    public bool TestTargetToWear(InvGameItem item)
    {
        return item.IsEquip() && Hero.MyHero.TestRoleLimit(item.baseItem.limitrole);
    }
}
