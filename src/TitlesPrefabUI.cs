/*
 * One row in a title list. setId picks the achievement, ChangeThisUI shows its name and a marker
 * if it is the current title, and a click makes it the current title.
 */
using UnityEngine;

public class TitlesPrefabUI : MonoBehaviour {
	private int id;
	public UILabel titleName;
	public Transform titleSelectButton;
	public UISprite titleSelectSprite;
	
	/// <summary>
	/// Must be called before ChangeThisUI or any click, since both read this id.
	/// </summary>
	public void setId(int outId){
		id = outId;
	}
	// Use this for initialization
	void Start () {
		UIEventListener.Get(titleSelectButton.gameObject).onClick += this.SelectHandler;
	}
	
	public void ChangeThisUI(){
		AchieveModel playerAchieveModel = PlayerSession.getInstance().GetAchieveModelById(id);
		AchieveModel model = ConfigContext.GetInstance().GetAchieveById(id);
		titleName.text = model.getShowName();
		if(id == PlayerSession.getInstance().PlayerInfo.NowTitleId){
			titleSelectSprite.gameObject.SetActive(true);
		}else{
			titleSelectSprite.gameObject.SetActive(false);
		}
		
	}
	
	private void SelectHandler(GameObject go){
		MusicManager.GetInstance().PlayUIAudio(14024);
		// Clicking the current title only plays the sound. Otherwise the title and selection are
		// saved, the marker is shown, and two UI notifications are sent.
		if(id == PlayerSession.getInstance().PlayerInfo.NowTitleId){
			return;
		}

		AchieveModel m_achieveModel = ConfigContext.GetInstance().GetAchieveById(id);
		PlayerSession.getInstance().ChangePlayerTitle(m_achieveModel.getShowName());
		PlayerSession.getInstance().SaveAchieveModelIsSelect(id);
		titleSelectSprite.gameObject.SetActive(true);
		
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowPlayerLever, null);
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.UpdateTitlesInPlayerInfo,null);
	}
}
