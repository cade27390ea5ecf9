using UnityEngine;

/// <summary>
/// A cell of the worn equipment.
/// </summary>
public class UIEquipmentSlot : MonoBehaviour
{
    /// <summary>
    /// Wears the dragged item on the part given, EPART_NONE for the item's own part, and dresses
    /// the preview in it.
    /// </summary>
    public static void EquipmentDrop(ref InvEquipment equipment, EQUIP_PART part)
    {
        InvGameItem item = UIItemSlot.s_cursorItem.draggedItem;
        Hero.MyHero.EquipItem(item, part == EQUIP_PART.EPART_NONE ? item.baseItem.slot : part);
        UIItemSlot.s_cursorItem.ReturnItem();
        GameUIEquipment.Instance.m_ChtDummy.SetRoleData(Hero.MyHero.RoleType, Hero.MyHero.Sex, Hero.MyHero.DressingModels);
    }
}
