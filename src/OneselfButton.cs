/*
 * On click, passes the label's non-empty text to the chat box as oneself, then calls Select_7 on
 * it.
 */
using UnityEngine;

public class OneselfButton : MonoBehaviour
{
    public UILabel SelfName;
    void OnClick()
    {
        if (SelfName != null && SelfName.text != string.Empty)
        {
            GameUIHUDChatBox.Instance.setOneself(SelfName.text);
            GameUIHUDChatBox.Instance.Select_7();
            
        }
    }
}
