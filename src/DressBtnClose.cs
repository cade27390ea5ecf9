/*
 * Clicking hides the equipment window with the game-start location.
 */
using UnityEngine;

public class DressBtnClose : MonoBehaviour {
	public InvEquipment showdummy;

	public void OnClick( )
	{
		GameUIEquipment.Instance.SetShow(false, GameUIEquipment.E_WHERE.E_ATGAMESTART);
	}



}
