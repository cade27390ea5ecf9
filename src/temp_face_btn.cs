/*
 * Character slot button on the role selection screen. A click moves every character model to (0,
 * 2000, 0), unchecks every face button, then acts according to the slot. A slot with login data
 * shows that character, loads its role data, saves the choice and checks this button. An empty
 * unlocked slot switches to the create status. A locked slot asks through a message box whether to
 * pay VIP gold, and the answer comes back through HandleGameUIMessageBoxInstanceonMsgBoxEvent.
 */
using UnityEngine;

public class temp_face_btn : MonoBehaviour
{
    public UISprite face;
    public UISprite check;
    public UISprite m_imgLock;

    public int faceNum;

    void OnClick()
    {
        foreach (GameObject tmp in GameUICharacter.Instance.characters)
        {
            if (tmp != null)
            {
                tmp.transform.localPosition = new Vector3(0, 2000, 0);
            }
        }

        foreach (temp_face_btn tmp in CharacterFacegrids.Instance.transform.GetComponentsInChildren<temp_face_btn>())
        {
            if (tmp != null)
            {
                tmp.check.enabled = false;
            }
                
        }

        // faceNum indexes both the children of ob_character and the characters list. Only the list
        // index is range-checked, so faceNum must also be a valid child index.
        if (GameUICharacter.Instance.ob_character.transform.GetChild(faceNum).GetComponent<LockerRoleDummy>().loginData != null)
        {
            if (faceNum < GameUICharacter.Instance.characters.Count && GameUICharacter.Instance.characters[faceNum] != null)
            {
                GameUICharacter.Instance.characters[faceNum].transform.localPosition = Vector3.zero;
                GameUICharacter.Instance.characters[faceNum].GetComponent<LockerRoleDummy>().SetRoleData(RoleLoginDataHandle.Instance.GetRoleData(faceNum));

                // The key includes the server name, so each server remembers its own selected
                // slot.
                PlayerPrefs.SetInt("playerfacenum" + ServerManager.Instance.GetCurServerName(), faceNum);

                check.enabled = true;
            }
        }
        else
        {
            if (GameUICharacter.Instance.ob_character.transform.GetChild(faceNum).GetComponent<LockerRoleDummy>().m_locked.enabled == false)
            {
                GameUICharacter.Instance.SetCurStatue(GameUICharacter.E_UISTATUS.E_STATUS_CREATE);

                if (GameUICharacter.Instance.IsFinish)
                {
                    GameUICharacter.Instance.Btn_role1.GetComponent<LockerRoomButtonRoleType>().Initialize();
                }
            }
            else
            {
                // The slot on offer is always the one after MaxCountOfAvailableSlot, whichever
                // locked slot was clicked. Without a config entry, or with a zero cost, no message
                // box is shown.
                int nSlot = Hero.MyHero.MaxCountOfAvailableSlot + 1;
                UnlockroleBase unlockCfg;
                if (!GameConfig.Instance.m_UnlockroleDB.DicMap.TryGetValue(nSlot, out unlockCfg))
                {
                    return;
                }

                if (unlockCfg.nVipGold > 0)
                {
                    string message = string.Format(GameConfig.GetString("PAY_UNLOCK_SLOT"), unlockCfg.nVipGold);
                    GameUIMessageBox.DoMessageBox(message, HandleGameUIMessageBoxInstanceonMsgBoxEvent, false);
                }
            }
        }
    }

    bool HandleGameUIMessageBoxInstanceonMsgBoxEvent(bool bYes)
    {
        if (bYes)
        {
            // Yes re-reads the cost when the answer arrives and requests the unlock only if
            // VipGold covers it. No restores the first character, since the click had moved every
            // model away.
            int nSlot = Hero.MyHero.MaxCountOfAvailableSlot + 1;
            UnlockroleBase unlockCfg;
            if (!GameConfig.Instance.m_UnlockroleDB.DicMap.TryGetValue(nSlot, out unlockCfg))
            {
                return true;
            }

            if (Hero.MyHero.VipGold >= unlockCfg.nVipGold)
                Game.Instance.RequestUnlockSlot();
            else
                GameUIMessageBox.Instance.DoNotEnoughVipGold();
        }
        else
        {
            if (GameUICharacter.Instance.characters[0] != null)
            {
                GameUICharacter.Instance.characters[0].transform.localPosition = Vector3.zero;
                GameUICharacter.Instance.characters[0].GetComponent<LockerRoleDummy>().SetRoleData(RoleLoginDataHandle.Instance.GetRoleData(0));
            }
        }
        return true;
    }
}
