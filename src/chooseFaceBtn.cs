/*
 * Face picker button: a click hides every check sprite in GameUICharacter.face_check, shows its
 * own, and passes m_face_num to SetLockerFace. Enabling the button hides its check.
 */
using UnityEngine;

public class chooseFaceBtn : MonoBehaviour {

    public int m_face_num;
    public UISprite face_check;

    void OnEnable()
    {
        face_check.enabled = false;
    }
	void OnClick () {
        refresh_face_check();
        face_check.enabled = true;

        GameUICharacter.Instance.SetLockerFace(m_face_num);
	}

    void refresh_face_check()
    {
        foreach (UISprite tmp in GameUICharacter.Instance.face_check )
        {
            tmp.enabled = false;
        
        }

    }
}
