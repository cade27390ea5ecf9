/*
 * Each click steps backward through the chat box entries, starting from the current chat count and
 * wrapping back to that count after index 0.
 */
using UnityEngine;

public class Chat_up_scripts : MonoBehaviour {
	private int m_current_index = -1;
	// Use this for initialization
	void Start () {

		m_current_index = GameUIHUDChatBox.Instance.getCurrentChatCount ();
	}

	public void OnClick(){
		if (GameUIHUDChatBox.Instance.getRefreshChatUp ()) {
			m_current_index = GameUIHUDChatBox.Instance.getCurrentChatCount ();
		}
		if (m_current_index >= 0) {
			GameUIHUDChatBox.Instance.chatUpEvent (m_current_index);
			m_current_index--;
			if(m_current_index < 0){
				m_current_index = GameUIHUDChatBox.Instance.getCurrentChatCount ();
			}
		}
		// Because the flag is cleared after every click, the count is reread only on the first
		// click after the chat box sets the flag again.
		GameUIHUDChatBox.Instance.setRefreshChatUp(false);
	}
}
