/*
 * Settings panel for music and voice: each on/off state is drawn by moving a sprite to +positionX
 * for on or -positionX for off. The toggle handlers flip the saved state in PlayerSession and
 * start or stop audio through MusicManager. SetVolume and SetVoiceVolume save the value of the
 * progress bar that triggered them and apply it.
 */
using UnityEngine;

public class VoicePanel : MonoBehaviour
{
	public Transform onOffMusicButton;
	public Transform onOffVoiceButton;
	public GameObject audioButtonSprite;
	public GameObject voiceButtonSprite;
	
	//不同分辨率下的左右x坐标偏移
	float positionX;
	/// <summary>
	/// Captured only once; reading it again after the sprite had moved to -positionX would swap the
	/// on and off positions.
	/// </summary>
	bool positionXSet = false;
	
	
	void Start ()
	{
		UIEventListener.Get (onOffMusicButton.gameObject).onClick += OnAndOffMusicHanlder;
		UIEventListener.Get (onOffVoiceButton.gameObject).onClick += OnAndOffVoiceHanlder;

	}
	
	
	
	void OnEnable ()
	{
		if (!positionXSet) {
			positionX = audioButtonSprite.transform.localPosition.x;
			positionXSet = true;
		}
		
		if (PlayerSession.getInstance ().PlayerInfo.IsPlayAudio == 1) {
			ChangeLocalPosition (audioButtonSprite, true);
		} else {
			ChangeLocalPosition (audioButtonSprite, false);
		}	
		//设置进度条值
		MusicManager.GetInstance ().OnChangeVolume ();
		
		//硬件语音改造
		if (PlayerSession.getInstance ().PlayerInfo.IsPlayVoice == 1) {
			ChangeLocalPosition (voiceButtonSprite, true);
		} else {
			ChangeLocalPosition (voiceButtonSprite, false);
		}
		//设置进度条值
		MusicManager.GetInstance ().OnChangeVoiceVolume ();
	}
	
	
	private void ChangeLocalPosition (GameObject go, bool isOpen)
	{
		if (isOpen) {
			go.transform.localPosition = new Vector3 (positionX, go.transform.localPosition.y, go.transform.localPosition.z);
		} else {
			go.transform.localPosition = new Vector3 (-positionX, go.transform.localPosition.y, go.transform.localPosition.z);
		}
		
	}
	
	
	
	private void OnAndOffMusicHanlder (GameObject go)
	{
//硬件音乐改造
		MusicManager.GetInstance().PlayUIAudio(14024);
		//关    
		if (PlayerSession.getInstance ().PlayerInfo.IsPlayAudio == 1) {
			ChangeLocalPosition (audioButtonSprite, false);
			PlayerSession.getInstance ().SaveMusicState (MusicStatueEnum.OFF);
			MusicManager.GetInstance ().StopBGAudio ();
			
		} else {//开
		
			ChangeLocalPosition (audioButtonSprite, true);
			PlayerSession.getInstance ().SaveMusicState (MusicStatueEnum.ON);
			// Turning music back on starts the loading background track.
			MusicManager.GetInstance ().ChangeBGMusic (BGMType.LoadingBGM);
		}
		
		Debug.Log ("audio-->" + PlayerSession.getInstance ().PlayerInfo.IsPlayAudio);
		
		
	}
	
	
	
	
	
	private void OnAndOffVoiceHanlder (GameObject go)
	{
//硬件音乐改造
		MusicManager.GetInstance().PlayUIAudio(14024);
		
		if (PlayerSession.getInstance ().PlayerInfo.IsPlayVoice == 1) {
			ChangeLocalPosition (voiceButtonSprite, false);
			PlayerSession.getInstance ().SaveVoiceState (MusicStatueEnum.OFF);
			MusicManager.GetInstance ().StopVoiceAudio ();
			
		} else {//开
		
			ChangeLocalPosition (voiceButtonSprite, true);
			// Turning voice on only saves the state; no audio is started here.
			PlayerSession.getInstance ().SaveVoiceState (MusicStatueEnum.ON);
			
		}
		
		Debug.Log ("voice-->" + PlayerSession.getInstance ().PlayerInfo.IsPlayVoice);
		
	}
	
	
	/// <summary>
	/// 设置音量大小
	/// </summary>
	public void SetVolume ()
	{
		
		// UIProgressBar.current is set by NGUI only while a progress bar's change event runs, so
		// outside that event nothing is saved.
		if (UIProgressBar.current != null) {
			PlayerSession.getInstance ().SaveMusicVolume (UIProgressBar.current.value);
			MusicManager.GetInstance ().OnChangeVolume ();
		}
		
	}
	
	// 设置语音音量大小
	public void SetVoiceVolume ()
	{
		if (UIProgressBar.current != null) {
			PlayerSession.getInstance ().SaveVoiceVolume (UIProgressBar.current.value);
			MusicManager.GetInstance ().OnChangeVoiceVolume ();
		}
		
	}
}
