/*
 * Closes the notice popup when its close button is clicked: it plays a UI sound, then hides the
 * popup and its black backdrop.
 */
using UnityEngine;

public class NoticePopupPanel : MonoBehaviour {
	public Transform closeButton;
	
	public string url;

	// Use this for initialization
	void Start () {
		UIEventListener.Get (closeButton.gameObject).onClick += this.ClosePopupHandler;
	}
	
	void ClosePopupHandler(GameObject go){
		
		MusicManager.GetInstance().PlayUIAudio(14024);
		
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.NoticeMenuPanel);
		PanelController.getInstance().HideBlackBackGround();

	}
}
