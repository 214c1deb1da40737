/*
 * Help and notice popup with a single behaviour: its close button plays a UI sound and hides the
 * popup and its black background.
 */
using UnityEngine;

public class HelpAndNoticePanel : GameBasePanel
{
	public Transform closeMenu;
	// Use this for initialization
	
	void Start ()
	{
		UIEventListener.Get (closeMenu.gameObject).onClick += ClosePopupHandler;

	}
	
	
	
	// 点击关闭帮助与公告面板处理
	void ClosePopupHandler (GameObject go)
	{
		MusicManager.GetInstance ().PlayUIAudio (14024);
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.HelpAndNoticePanel);
		PanelController.getInstance ().HideBlackBackGround ();
	}


}
