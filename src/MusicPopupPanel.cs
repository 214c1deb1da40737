/*
 * Wires the close button so that a click hides the music menu popup and the black backdrop behind
 * it.
 */
using UnityEngine;

public class MusicPopupPanel : MonoBehaviour {
	public Transform closeButton;

	
	// Use this for initialization
	void Start () {
		UIEventListener.Get (closeButton.gameObject).onClick += this.ClosePopupHandler;
	}
	
	void ClosePopupHandler(GameObject go){
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.MusicMenuPanel);
		PanelController.getInstance().HideBlackBackGround();
	}
}
