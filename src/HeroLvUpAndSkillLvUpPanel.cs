/*
 * Upgrade popup with two tabs, hero level and skill level. The active tab's button uses the red
 * sprite and the other uses yellow. Each tab's hint object is shown only while the selected hero
 * is below the maximum for that tab. The hero comes from PlayerSession's selectHeroId and is
 * looked up again on every refresh. upgradeType, set by ShowThisPanel, decides where the close
 * button returns the player: the main menu, the revive panel or the game-over panel.
 */
using UnityEngine;

public class HeroLvUpAndSkillLvUpPanel : GameBasePanel {

	public Transform closeMenu;
	public UISprite heroLvUpButton;
	public UISprite skillLvUpButton;
	
	public GameObject heroLvUpGameObject;
	public GameObject skillLvUpGameObject;
	
	public GameObject heroLvUpTiShiGameObject;
	public GameObject skillLvUpTiShiGameObject;
	
	
	/// <summary>
	/// Stored by ShowThisPanel and read only by ClosePopupHandler to choose the return path.
	/// </summary>
	UpgradeUIEnum upgradeType ;
	
	// Use this for initialization
	void Start () {
		UIEventListener.Get(closeMenu.gameObject).onClick += ClosePopupHandler;
		UIEventListener.Get(heroLvUpButton.gameObject).onClick += ShowHeroLvUp;
		UIEventListener.Get(skillLvUpButton.gameObject).onClick += ShowSkillLvUp;
		
		// Sets both hints when the panel starts, without changing which tab is open.
		HeroModel heroModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
		if(CheckIsFullHeroLevel(heroModel)){
			heroLvUpTiShiGameObject.SetActive(false);
		}
		else{
			heroLvUpTiShiGameObject.SetActive(true);
		}
		
		if(CheckIsFullSkillLevel(heroModel)){
			skillLvUpTiShiGameObject.SetActive(false);
		}
		else{
			skillLvUpTiShiGameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Opens the hero tab while the hero is below full level; otherwise it opens the skill tab, and
	/// both remaining branches do the same thing.
	/// </summary>
	public void ShowThisPanel(UpgradeUIEnum type){
		this.upgradeType = type;
		heroLvUpGameObject.SetActive(false);
		HeroModel heroModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
		if(!CheckIsFullHeroLevel(heroModel)){
			heroLvUpGameObject.SetActive(false);
			this.ShowHeroLvUp(heroLvUpButton.gameObject);
		}
		else if(!CheckIsFullSkillLevel(heroModel)){
			skillLvUpGameObject.SetActive(false);
			this.ShowSkillLvUp(skillLvUpButton.gameObject);
		}
		else{
			skillLvUpGameObject.SetActive(false);
			this.ShowSkillLvUp(skillLvUpButton.gameObject);
		}
	}
	
	private void ShowHeroLvUp(GameObject go){
		MusicManager.GetInstance().PlayUIAudio(14024);
		heroLvUpGameObject.SetActive(true);
		skillLvUpGameObject.SetActive(false);
		heroLvUpButton.spriteName = "Player_RedButton";
		skillLvUpButton.spriteName = "Player_YellowButton";
		HeroModel heroModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
		if(CheckIsFullHeroLevel(heroModel)){
			heroLvUpTiShiGameObject.SetActive(false);
		}
		else{
			heroLvUpTiShiGameObject.SetActive(true);
		}
		
	}
	private void ShowSkillLvUp(GameObject go){
		MusicManager.GetInstance().PlayUIAudio(14024);
		skillLvUpGameObject.SetActive(true);
		heroLvUpGameObject.SetActive(false);	
		heroLvUpButton.spriteName = "Player_YellowButton";
		skillLvUpButton.spriteName = "Player_RedButton";
		HeroModel heroModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
		if(CheckIsFullSkillLevel(heroModel)){
			skillLvUpTiShiGameObject.SetActive(false);
		}
		else{
			skillLvUpTiShiGameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Uses an equality test, so any level other than exactly FullLv counts as not full.
	/// </summary>
	private bool CheckIsFullHeroLevel(HeroModel model){
		if(model.Level == PlayerSession.getInstance().FullLv){
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Full only when all four skill levels equal SkillFullLv; a single lower skill keeps the hint
	/// visible.
	/// </summary>
	private bool CheckIsFullSkillLevel(HeroModel model){
		if(model.MagentLv == PlayerSession.getInstance().SkillFullLv 
			&& model.ShieldLv == PlayerSession.getInstance().SkillFullLv 
			&& model.PaperAirPlaneLv == PlayerSession.getInstance().SkillFullLv 
			&& model.ScoreAdditionLv == PlayerSession.getInstance().SkillFullLv ){
			return true;
		}
		return false;
	}
	
	private void ClosePopupHandler (GameObject go){
		MusicManager.GetInstance().PlayUIAudio(14024);
		// Main notifies the UI to show hero info, then hides this popup and the black background.
		// Relieve and GameOver swap this gameplay popup for the revive or game-over panel. Any
		// other value closes it as Main does, but without the notification.
		switch(upgradeType){
			case UpgradeUIEnum.Main:	
				NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowHeroInfo,null);
				PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.UpgradeMenuPanel);
				PanelController.getInstance().HideBlackBackGround();
				break;
			case UpgradeUIEnum.Relieve:
				GamePlayPanelController.getInstance().HidePopup(GamePlayPanelController.GamePlayUIPanelEnum.UpgradePanel);
				GamePlayPanelController.getInstance().DisplayPopup(GamePlayPanelController.GamePlayUIPanelEnum.RelivePanel);
				break;
			case UpgradeUIEnum.GameOver:
				GamePlayPanelController.getInstance().HidePopup(GamePlayPanelController.GamePlayUIPanelEnum.UpgradePanel);
				GamePlayPanelController.getInstance().DisplayPopup(GamePlayPanelController.GamePlayUIPanelEnum.GameOverPanel);
				break;
			default:
				PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.UpgradeMenuPanel);
				PanelController.getInstance().HideBlackBackGround();
				break;
		
		}
		
		
		
	}
	
}
