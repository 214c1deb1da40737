/*
 * Drives the main-menu tutorial by highlighting one button at a time above a full-screen mask.
 * Awake stores the component in a static instance for other code to reach. While the overall guide
 * is unfinished, ShowMenuGuide shows the first unfinished step, checked in the order start game,
 * activity, luck draw. Each step turns on the mask and its finger, sets the session's IsShowMask,
 * and raises the step's widget depths by 60 so they draw above the mask. Each matching Reset
 * method subtracts the same 60. Showing a step twice without resetting it leaves the depths 120
 * higher.
 */
using UnityEngine;

public class MainMenuGuide : MonoBehaviour {
	public GameObject mask;
	
	public UIWidget[] startGameSprite;
	public UIWidget startGameLabel;
	public UIWidget luckDrawLabel;
	public UIWidget luckDraw_Sprite;
	
	public UIWidget activityLabel;
	public UIWidget[] activity_Sprite;
	
	public GameObject startGameFinger;
	public GameObject luckDrawFinger;
	public GameObject activityFinger;
	
	private static MainMenuGuide instance;
	
	public static MainMenuGuide GetInstance(){
		return instance;
	}
	
	void Awake () {
		instance = this;
	}
	
	public	void ShowMenuGuide(){
		if(PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 0){
			if(PlayerSession.getInstance().PlayerInfo.IsFinishStartGameGuide == 0){
				this.StartGameGuide();
			}else if(PlayerSession.getInstance().PlayerInfo.IsFinishActivityGuide == 0){
				this.Activity();
			}else if(PlayerSession.getInstance().PlayerInfo.IsFinishLuckDrawGuide == 0){
				this.LuckDraw();
			}
		}
	}
	
	public void StartGameGuide(){
			mask.SetActive(true);
			PlayerSession.getInstance().IsShowMask = true;
			startGameFinger.SetActive(true);
			foreach(UIWidget  uiWidget in startGameSprite){
				uiWidget.depth = uiWidget.depth + 60;
			}
			startGameLabel.depth = startGameLabel.depth + 60;
	}

	public void ResetStartGameGuide(){
			mask.SetActive(false);
			PlayerSession.getInstance().IsShowMask = false;
			startGameFinger.SetActive(false);
		foreach(UIWidget  uiWidget in startGameSprite){
				uiWidget.depth = uiWidget.depth - 60;
			}
			startGameLabel.depth = startGameLabel.depth - 60;
	}
	
	public void LuckDraw(){
		mask.SetActive(true);
		PlayerSession.getInstance().IsShowMask = true;
		luckDrawFinger.SetActive(true);
		// Only the luck draw sprite is lifted for this step.
		luckDraw_Sprite.depth = luckDraw_Sprite.depth + 60;
	}

	public  void ResetLuckDraw(){
		mask.SetActive(false);
		PlayerSession.getInstance().IsShowMask = false;
		luckDrawFinger.SetActive(false);
		luckDraw_Sprite.depth = luckDraw_Sprite.depth - 60;
	}
	
	public void Activity(){
		mask.SetActive(true);
		PlayerSession.getInstance().IsShowMask = true;
		activityFinger.SetActive(true);
		foreach(UIWidget  uiWidget in activity_Sprite){
				uiWidget.depth = uiWidget.depth + 60;
			}
		activityLabel.depth = activityLabel.depth + 60;
	}
	
	public void ResetActivity(){
		mask.SetActive(false);
		PlayerSession.getInstance().IsShowMask = false;
		activityFinger.SetActive(false);
		foreach(UIWidget  uiWidget in activity_Sprite){
				uiWidget.depth = uiWidget.depth - 60;
			}
		activityLabel.depth = activityLabel.depth - 60;
	}
}
