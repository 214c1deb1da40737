/*
 * Shows the selected hero's current and next level as rows of sprites, its current and next HP,
 * the skill percentage for both levels and the cost of the next level, and switches to a maxed-out
 * layout once the level equals PlayerSession.FullLv. The level-up button parses the next level's
 * "itemId,amount" cost, pays through LevelPay, saves the new level and HP, redraws and shows an
 * alert. The full-level button hands the purchase to BuyAndRechargeUtil. Every redraw rereads the
 * selected hero, so the panel follows the selection each time it is enabled.
 */
using UnityEngine;

public class UpgradePopupPanel : GameBasePanel
{

	public Transform levelUpButton;
	public Transform fullLevelButton;
		
	public UIGrid nowLevelGrid;
	public UIGrid nextLevelGrid;
	public UIGrid nowHPGrid;
	public UIGrid nextHPGrid;
	public UISprite[] nowLevel;
	public UISprite[] nextLevel;	
	public UISprite[] nowHp;
	public UISprite[] nextHp;
	public UISprite lvUpCostIcon;
	public GameObject spendGameObject;
	public UILabel lvUpCostLabel;
	//新增，两个免奔放提示
	public UILabel freeRelieveLabel1;
	public UILabel freeRelieveLabel2;
	
	
	public UILabel skillDesc1;
	public UILabel skillDesc2;
	
	/// <summary>
	/// Refreshed from selectHeroId on every redraw; LevelUpHandler upgrades the hero that was last
	/// drawn.
	/// </summary>
	int nowRoleId = 0;
	UpgradeUIEnum upgradeType;

	void Start ()
	{
		UIEventListener.Get (levelUpButton.gameObject).onClick += LevelUpHandler;
		UIEventListener.Get (fullLevelButton.gameObject).onClick += FullLevelHandler;
		
		// On the first activation both OnEnable and Start redraw, OnEnable running first.
		OnShowHeroLevelInfo (upgradeType);


	}
	
	
	void OnEnable ()
	{		
		OnShowHeroLevelInfo (upgradeType);
	}
	

	
	void OnShowHeroLevelInfo (UpgradeUIEnum type)
	{	
		upgradeType = type;
		nowRoleId = PlayerSession.getInstance ().selectHeroId;
		HeroModel heroBase = ConfigContext.GetInstance ().GetHeroByID (nowRoleId);
		HeroModel heroData = PlayerSession.getInstance ().GetHeroModelById (nowRoleId);

		//重置升级按钮状态
		for (int i=0; i<nowLevel.Length; i++) {
			nowLevel [i].gameObject.SetActive (false);
			nextLevel [i].gameObject.SetActive (false);
			nowHp [i].gameObject.SetActive (false);
			nowHp [i].spriteName = heroBase.Name;
			nextHp [i].gameObject.SetActive (false);
			nextHp [i].spriteName = heroBase.Name;
		}
		
		//根据是否有第二个技能，显示升级提示
		if (heroBase.getPassiveSkillList().Count > 1) {
			freeRelieveLabel1.gameObject.SetActive (true);
			freeRelieveLabel2.gameObject.SetActive (true);
		} else {
			freeRelieveLabel1.gameObject.SetActive (false);
			freeRelieveLabel2.gameObject.SetActive (false);
		}

		// A level above FullLv matches neither branch, leaving everything hidden by the reset
		// above.
		if (heroData.Level < PlayerSession.getInstance ().FullLv) {
			for (int i=0; i<heroData.Level; i++) {
				nowLevel [i].gameObject.SetActive (true);
				nextLevel [i].gameObject.SetActive (true);
			}
			// The next row shows one more sprite than the current row: at level 2 it lights
			// nextLevel[0] to [2], so nextLevel needs more entries than the level.
			nextLevel [heroData.Level].gameObject.SetActive (true);
			
			for (int i=0; i<heroData.HP; i++) {
				nowHp [i].gameObject.SetActive (true);
			}
			HeroLvModel nowHeroLv = ConfigContext.GetInstance ().GetHeroLvByLv (heroData.Level);
			skillDesc1.text = heroBase.getSkillDesc () + " " + nowHeroLv.SkillState + "%";
			HeroLvModel nextHeroLv = ConfigContext.GetInstance ().GetHeroLvByLv (heroData.Level + 1);
			for (int i=0; i<nextHeroLv.HP; i++) {
				nextHp [i].gameObject.SetActive (true);
			}
			skillDesc2.text = heroBase.getSkillDesc () + " " + nextHeroLv.SkillState + "%";
			// The cost string is split on commas; int.Parse throws if the first part is not a
			// number.
			string[] levelPay = nextHeroLv.LvUpCost.Split (',');
			int itemId = int.Parse (levelPay [0]);

			ShowLvUpCostIcon (itemId);
			// The amount is shown as its raw text, without parsing.
			this.lvUpCostLabel.text = levelPay [1]; 
			nowLevelGrid.Reposition ();
			nextLevelGrid.Reposition ();
			nowHPGrid.Reposition ();	
			nextHPGrid.Reposition ();
			levelUpButton.gameObject.SetActive (true);
			fullLevelButton.gameObject.SetActive (true);
			spendGameObject.SetActive (true);


		} else if (heroData.Level == PlayerSession.getInstance ().FullLv) {
			for (int i=0; i<heroData.Level; i++) {
				nowLevel [i].gameObject.SetActive (true);
				nextLevel [i].gameObject.SetActive (false);
			}
			for (int i=0; i<heroData.HP; i++) {
				nowHp [i].gameObject.SetActive (true);
			}
			HeroLvModel nowHeroLv = ConfigContext.GetInstance ().GetHeroLvByLv (heroData.Level);
			skillDesc1.text = heroBase.getSkillDesc () + " " + nowHeroLv.SkillState + "%";
			skillDesc2.text = heroBase.getSkillDesc ();
			for (int i=0; i<nowHeroLv.HP; i++) {
				nextHp [i].gameObject.SetActive (false);
			}
			
			this.lvUpCostLabel.text = string.Empty;
			lvUpCostIcon.gameObject.SetActive (false);
			nowLevelGrid.Reposition ();			
			nowHPGrid.Reposition ();
			levelUpButton.gameObject.SetActive (false);
			fullLevelButton.gameObject.SetActive (false);
			
			spendGameObject.SetActive (false);
		}

		
	}
	
	
	private void ShowLvUpCostIcon (int itemId)
	{		
		ItemModel item = ConfigContext.GetInstance ().GetItemById (itemId);
		lvUpCostIcon.gameObject.SetActive (true);
		lvUpCostIcon.spriteName = item.getIcon ();
	}
	
	//升级
	void LevelUpHandler (GameObject go)
	{
//硬件音乐改造
		MusicManager.GetInstance().PlayUIAudio(14024);
		HeroModel heroData = PlayerSession.getInstance ().GetHeroModelById (nowRoleId);
		// Already at full level: redraws to the maxed layout and shows alert text 12006 instead of
		// charging.
		if (heroData.Level >= PlayerSession.getInstance ().FullLv) {
			OnShowHeroLevelInfo (upgradeType);
			AlertTextModel testText = ConfigContext.GetInstance ().GetAlertTextById (12006);
			Alert.ShowSingle (testText.getText (), testText.getTime());
		} else if (heroData.Level < PlayerSession.getInstance ().FullLv) {
			//已有等级， 升级所需要的数据
			HeroLvModel heroLv = ConfigContext.GetInstance ().GetHeroLvByLv (heroData.Level + 1);
			string[] levelPay = heroLv.LvUpCost.Split (',');
			int itemId = int.Parse (levelPay [0]);
			int cost = int.Parse (levelPay [1]);
			// The level and HP change only if payment succeeds; HP is replaced with the next
			// level's configured HP.
			if (LevelPay (heroLv.LvUpType, itemId, cost)) {
				heroData.Level = heroData.Level + 1;
				heroData.HP = heroLv.HP;
				PlayerSession.getInstance ().SaveHeroLevel (nowRoleId, heroData.Level, heroData.HP);
				OnShowHeroLevelInfo (upgradeType);
				if (heroData.Level == PlayerSession.getInstance ().FullLv) {
					// Reaching full level reports progress 1 to the full-level achievement.
					AchievementController.getInstance ().ChangeRoleFullLvAchieve (1);
					AlertTextModel testText = ConfigContext.GetInstance ().GetAlertTextById (12003);
					Alert.ShowSingle (testText.getText (), testText.getTime());
				} else {
					AlertTextModel testText = ConfigContext.GetInstance ().GetAlertTextById (12003);
					Alert.ShowSingle (testText.getText (), testText.getTime());
				}
		
			}
					
		}
		
	}
	
	void FullLevelHandler (GameObject go)
	{
//硬件音乐改造
		MusicManager.GetInstance().PlayUIAudio(14024);
		BuyAndRechargeUtil.FullLvUp(UpgradeUIEnum.Main);
	}
	
	
	
	
	//判断玩家升级时 应用哪种方式支付
	private bool LevelPay (HeroLvUpEnum payType, int itemId, int cost)
	{
		bool result = false;
		switch (payType) {
		
		case HeroLvUpEnum.Coin:
			int itemCount = PlayerSession.getInstance ().GetItemModelById (itemId).getCount ();
			if (itemCount >= cost) {
				// Passes the negated cost to record the spending.
				PlayerSession.getInstance ().SaveItemCount (itemId, -cost);
				NotifyUtil.SendNotifyToUI (GamePlayPanelEnum.OnShowTotalWealth, null);
				result = true;
			} else {
				if (itemId == PlayerSession.getInstance ().GoldCoinItemId) {
					RechargeModel r1 = ConfigContext.GetInstance ().GetRechargeById (6004);
					BuyAndRechargeUtil.Recharge (r1, false);
				} else if (itemId == PlayerSession.getInstance ().DiamondItemId) {
					RechargeModel r2 = ConfigContext.GetInstance ().GetRechargeById (6002);
					BuyAndRechargeUtil.Recharge (r2, false);
				}
			}
			break;
		
		case HeroLvUpEnum.SMS:
			result = true;
			break;
		
		case HeroLvUpEnum.None:
			
			break;
		
		
		}
		return result;
		
	}
	
	
}
