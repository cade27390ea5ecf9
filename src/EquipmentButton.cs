/*
 * Sends a click to one action picked by each button's mType: showing attributes, hiding the
 * equipment window, or having the hero sort the backpack or warehouse. SHOWDUMMY does nothing.
 */
using UnityEngine;

public class EquipmentButton : MonoBehaviour {

    public enum BUTTON_TYPE
    {
        SHOWDUMMY,
        SHOWATTRIBUTE,
        CLOSE,
        SORTBACKPACK,
        SORTWAREHOUSE,
    }

    /// <summary>
    /// Chosen per button instance; the default does nothing on click.
    /// </summary>
    public BUTTON_TYPE mType = BUTTON_TYPE.SHOWDUMMY;

    public void OnClick()
    {
        switch (mType)
        {
        case BUTTON_TYPE.SHOWDUMMY:
            break;
        case BUTTON_TYPE.SHOWATTRIBUTE:
        	GameUIEquipment.Instance.ChtAttributes();
            break;
        case BUTTON_TYPE.CLOSE:
        	GameUIEquipment.Instance.SetShow(false);
            break;
        case BUTTON_TYPE.SORTBACKPACK:
        	Hero.MyHero.SortBackpack();
            break;
        case BUTTON_TYPE.SORTWAREHOUSE:
        	Hero.MyHero.SortWarehouse();
            break;
        default:
            break;
        }
    }
}
