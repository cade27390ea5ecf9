/*
 * Drop target for dragged items. An item the equipment accepts is worn through
 * UIEquipmentSlot.EquipmentDrop, while a usable item opens the use dialog and goes back to its
 * slot; other drops are not handled here.
 */
using UnityEngine;


    /// <summary>
    /// 脱装备的区域
    /// </summary>
    public class UIDressArea : MonoBehaviour
    {
	

        public InvEquipment equipment;

	    void OnDrop (GameObject go)
	    {
            // An empty drag ends the handler before the equipment test.
            if (UIItemSlot.s_cursorItem.draggedItem == null)
            {
                return;
            }

            if (equipment.TestTargetToWear(UIItemSlot.s_cursorItem.draggedItem))
            {
                UIEquipmentSlot.EquipmentDrop(ref equipment, EQUIP_PART.EPART_NONE);
            }
            else if (UIItemSlot.s_cursorItem.draggedItem.IsUseable())
            {
                // 如果物品可以使用
                
                GameUIEquipment.Instance.DoShowUseItem( UIItemSlot.s_cursorItem.draggedItem);
                UIItemSlot.s_cursorItem.ReturnItem();
            }
	    }
        
    }
