/*
 * Help panel with a notice button and a sound on/off button. The sound setting is read from
 * PlayerSession's IsPlayVoice, where 1 means on. An overlay sprite is shown only while sound is
 * off. Clicking toggles and saves that setting and starts or stops music to match.
 */
using UnityEngine;

public class HelpPanel : GameBasePanel {
	public Transform noticeButton;
	public Transform voiceButton;
	public Transform onOffSprite;
	// Use this for initialization
	void Start () {
		UIEventListener.Get(noticeButton.gameObject).onClick += ShowNoticePanelHandler;
		// Only the notice and sound buttons are wired here; the sound button toggles music in
		// place and opens no panel.
		UIEventListener.Get(voiceButton.gameObject).onClick += OnAndOffMusicHanlder;
		
		UIInitOnOffSprite();
	}
	
	void UIInitOnOffSprite ()
	{
		// The overlay sprite marks the off state, so it is hidden when IsPlayVoice is 1 and shown
		// for any other value.
		if(PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1){
			
			onOffSprite.gameObject.SetActive(false);
		}
		else{
			
			onOffSprite.gameObject.SetActive(true);
		}
		
	}
	
	private void OnAndOffMusicHanlder(GameObject go){
		
		// Plays the same UI click sound id that every other handler in these panels uses, before
		// the toggle.
		MusicManager.GetInstance().PlayUIAudio(14024);
		
		BGMusicController();
		
	}
	
	private void BGMusicController ()
	{
		// Flips the saved state. Turning off stops both background and voice audio, but turning on
		// restarts only background music.
		if(PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1){
			onOffSprite.gameObject.SetActive(true);
		
			PlayerSession.getInstance().SaveVoiceState(MusicStatueEnum.OFF);
			
			MusicManager.GetInstance().StopBGAudio();
			MusicManager.GetInstance().StopVoiceAudio();
			
		}
		else{
			
			onOffSprite.gameObject.SetActive(false);
			
			PlayerSession.getInstance().SaveVoiceState(MusicStatueEnum.ON);
			
			MusicManager.GetInstance().OnPlayBGMusic();
			
		}
	}
	
	private void ShowNoticePanelHandler(GameObject go){
		MusicManager.GetInstance().PlayUIAudio(14024);
		// The help popup is hidden first, then the notice menu opens at the clicked button's local
		// position.
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.HelpAndNoticePanel);
		
		Vector3 pos = go.transform.localPosition;
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.NoticeMenuPanel,pos);
		
		
	}
	
	private void ShowVoicePanelHandler(GameObject go){
		MusicManager.GetInstance().PlayUIAudio(14024);
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.HelpAndNoticePanel);
		
		Vector3 pos = go.transform.localPosition;
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.MusicMenuPanel,pos);
	}
}
