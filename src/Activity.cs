/*
 * One activity card. Setters fill its name, background and remaining play count. Clicking the
 * start button launches the PlayGame level for this activity if the clothes selected on the chosen
 * hero are unlocked; otherwise it closes all popups and shows the unlock-role popup.
 */
using UnityEngine;

public class Activity : MonoBehaviour {

	
	public Transform startActivity;
	public UISprite bgSprite;
	public UILabel activityNameLabel;
	public UISprite[] awardIconSprite;
	public UILabel[] awradNumLabel;
	public UILabel leftPlayTimesLabel;
	/// <summary>
	/// Replaced through setId when ActivityPopupPanel builds the card.
	/// </summary>
	public int activityId = 1212;

	public void setId(int id){
		activityId = id;
	}
	
	public void setLeftPlayTimesLabel(int times){
		leftPlayTimesLabel.text = times.ToString();
	}
	
	public void setBgSprite(string bgName){
		bgSprite.spriteName = bgName;
	}
	
	public void setActivityName(string activityNameStr){
		activityNameLabel.text = activityNameStr;
	}
	
	public void setAwardSprite(string prizeStr){
		
	}
	
	public void setAwardLabel(int awardNum){
		
	}
	
	// Use this for initialization
	void Start () {
		UIEventListener.Get (startActivity.gameObject).onClick += StartActivityHandler;
	}
	
	//开始活动
	void StartActivityHandler(GameObject go) {

		MusicManager.GetInstance ().PlayUIAudio (14024);
		int selelctedHeroId = PlayerSession.getInstance ().selectHeroId;
		HeroModel hModel = PlayerSession.getInstance().GetHeroModelById(selelctedHeroId);
		// The unlock check looks at the hero's currently selected clothes, not at the hero itself.
		ClothesModel cModel = PlayerSession.getInstance().GetClothesModelById(hModel.NowSelectClothesId);

		if(cModel.IsUnLock == 1){
			// The activity id is stored in the session before the level switch. The play counter
			// and hero index are updated afterwards in the same call.
			PlayerSession.getInstance().NowActivityId = activityId;
			LoadingController.Instance.SwitchLevel("PlayGame",false);
			
			PlayerSession.getInstance().PlayGameTimes ++;
			
			// CurrentHeroIndex is zero-based: a hero whose order is 1 gives index 0.
			PlayerSession.getInstance().CurrentHeroIndex = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId).getOrder() - 1;
		}else{
			PopViewCloseControl.GetInstance().CloseAllPop();
			PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.UnClockRole);
		}
	}
}
