/*
 * Drives the game's main menu screen: it wires every menu button to a handler, fills in the
 * player's currency, title, name and score labels, and chooses which gift, guide and red-dot
 * markers to show from the flags held in the PlayerSession singleton. Most handlers follow one
 * pattern: play the click sound, open a popup through PopViewCloseControl or PanelController
 * (usually placed at an anchor offset plus the clicked button's offset), then notify the opened
 * panel so it refreshes. Start must run after the session data is loaded, because it reads hero
 * unlocks, guide progress and item counts to pick the hero index and the markers. The instance
 * stores itself in a static field in Awake, so other code can call refresh methods such as
 * OnShowTotalWealth or UpdateGiftButton once something changes.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class MainMenuPanel : GameBasePanel {
	/// <summary>
	/// Set in Awake, so it refers to the most recently awakened instance and is null until one has
	/// awakened.
	/// </summary>
	public static MainMenuPanel main;

	public GameObject n115_superMaketButton;

	public GameObject n115_dutyButton;

	public GameObject n115_challengeButtonActivityLevel;

	public GameObject n115_rankButton;

	public GameObject n115_rechargeButton;

	public GameObject n115_playerInfoButton;

	public GameObject n115_redevenploesButton;

	public GameObject customParametersButton;

	/// <summary>
	/// Each ButtonSelect below is given a tab index right after its popup opens, so two buttons can
	/// open the same popup on different tabs.
	/// </summary>
	public ButtonSelect rankAndRedenvelopesButtonSelect;

	public ButtonSelect superMaketButtonSelect;

	public ButtonSelect challengeButtonSelect;

	public ButtonSelect settingButtonSelect;

	public UISprite n115_playerTitleSprite;

	public UILabel n115_playerNickNameLabel;
	public UILabel todayHighScore;
	public UILabel n115_playerRedBagNumLabel;

	public GameObject n115_xinShouLiBaoButton;

	public GameObject n115_cunZhangZhuFuButton;

	public UILabel n115_cunZhangZhuFuName;

	public GameObject n115_xyyClothesButton;

	public GameObject n115_activeButton;

	public GameObject n115_360LoginButton;

	public GameObject n115_BeiJing;

	public GameObject n301_MainMenuBeiJing;

	public GameObject n204_TeShuYouHuiButton;

	public Transform toolsMenu;

	public Transform awardMenu;

	public Transform goldCoinMenu;

	public Transform diamodnMenu;

	public Transform upgardeMenu;

	public Transform upgardeMenu2;

	public Transform upgardeMenu3;

	public Transform upgardeMenu4;

	public UILabel UpgradeText;

	public Transform HelpAndNoticeMenu;

	public Transform StartGameHandlerMenu;

	public Transform activityButton;

	public Transform dutyButton;

	public Transform luckDrawButton;

	public Transform bargainGiftButton;

	public Transform playHeroVoice;

	public Transform rankListMenu;

	public Transform playerInfoMenu;

	public GameObject selectRolePrefab;

	public UILabel goldCoinLabel;

	public UILabel diamondLabel;

	public UILabel playerLevelLabel;

	public UILabel playerTitleLabel;

	public GameObject upgradeOneSkill;

	public GameObject upgradeTwoSkill;

	public GameObject unLockOneSkill;

	public GameObject unLockTwoSkill;

	public UILabel myTopScoreLabel;

	public Transform picViewPanel;

	public Transform leftBottomAnchor;

	public Transform rightBottomAnchor;

	public Transform leftTopAnchor;

	public Transform rightTopAnchor;

	public Transform centerAnchor;

	public Transform diamand;

	public Transform goldCoin;

	public Transform board;

	/// <summary>
	/// Hero id used by the upgrade and unlock handlers; it is refreshed from
	/// PlayerSession.selectHeroId by OnShowHeroInfo and NowHeroFingerDown, so it can lag behind the
	/// session until one of those runs.
	/// </summary>
	private int nowHeroId;

	/// <summary>
	/// Filled with six fixed local positions in Start.
	/// </summary>
	private List<Vector3> heroPositionList = new List<Vector3>();

	/// <summary>
	/// Target scale for the role-select grow animation; with 2 the object ends at twice its normal
	/// size.
	/// </summary>
	private float zoomRatio = 2f;

	public MainMenuGuide mainMenuGuide;

	/// <summary>
	/// Index of the hero to show first, worked out in Start and written back to
	/// PlayerSession.CurrentHeroIndex.
	/// </summary>
	private int heroIndex = 0;

	public GameObject unClockorStart;

	public Transform unClockButton;

	public Transform startButton;

	public GameObject guideBlackBackSprite;

	public Transform closeButton;

	public GameObject quitPanel;

	public GameObject sureQuitButton;

	public GameObject consoleQuitButton;
	public Transform moreGame;

	public Transform challengeButton;

	/// <summary>
	/// The red-point objects are small markers whose visibility the *OnMainMenu methods below
	/// switch on and off.
	/// </summary>
	public GameObject luckDrawRedPoint;

	public GameObject everydayDutyRedPoint;

	public GameObject redBageRedPoint;

	public GameObject alertNameRedPoint;

	public GameObject cuXiaoRedPoint;

	public GameObject customRedPoint;

	public List<GameObject> heroSelectPointList = new List<GameObject>();

	public GameObject selectHeroNext;

	public GameObject selectHeroPrevious;

	public GameObject backMenuButton;

	public GameObject riskButton;

	public GameObject kefuButton;

	public GameObject settingButton;

	/// <summary>
	/// Object scaled up by RoleSelectScaleToBig; it must be assigned before that coroutine starts.
	/// </summary>
	private Transform nowObject;

	private Transform oldSelectRole;

	private void Awake()
	{
		// Publishes this instance before any Start runs, so other scripts can reach it during
		// their own Start.
		MainMenuPanel.main = this;
		this.moreGame.gameObject.SetActive(false);
		this.n115_360LoginButton.SetActive(false);
	}

	private void Start()
	{
		// NGUI-style listeners: UIEventListener.Get attaches or finds the listener component on
		// the object, and += adds this handler to any that are already there.
		UIEventListener.Get(this.n115_superMaketButton).onClick += new UIEventListener.VoidDelegate(this.N115_ShowSuperMaketHandler);
		UIEventListener.Get(this.n115_dutyButton).onClick += new UIEventListener.VoidDelegate(this.N115_DutyButtonHandler);
		UIEventListener.Get(this.n115_challengeButtonActivityLevel).onClick += new UIEventListener.VoidDelegate(this.N115_ChallengeActivityLevelButtonHandler);
		UIEventListener.Get(this.n115_rankButton).onClick += new UIEventListener.VoidDelegate(this.N115_RankButtonHandler);
		UIEventListener.Get(this.n115_rechargeButton).onClick += new UIEventListener.VoidDelegate(this.N115_RechargeButtonHandler);
		UIEventListener.Get(this.n115_playerInfoButton).onClick += new UIEventListener.VoidDelegate(this.N115_PlayerInfoButtonHandler);
		UIEventListener.Get(this.n115_xinShouLiBaoButton).onClick += new UIEventListener.VoidDelegate(this.N115_ShowXinShouLiBaoHandler);
		UIEventListener.Get(this.n115_cunZhangZhuFuButton).onClick += new UIEventListener.VoidDelegate(this.N115_ShowCunZhangLiBaoHandler);
		UIEventListener.Get(this.n115_xyyClothesButton).onClick += new UIEventListener.VoidDelegate(this.N115_ShowXyyClothesLiBaoHandler);
		UIEventListener.Get(this.n115_360LoginButton).onClick += new UIEventListener.VoidDelegate(this.N115_360LoginPrizeHandler);
		UIEventListener.Get(this.n204_TeShuYouHuiButton).onClick += new UIEventListener.VoidDelegate(this.N204_TeShuYouHuiHandler);
		UIEventListener.Get(this.n115_redevenploesButton).onClick += new UIEventListener.VoidDelegate(this.N115_RedevenploesButtonHandler);
		UIEventListener.Get(this.customParametersButton).onClick += new UIEventListener.VoidDelegate(this.CustomParametersButtonHandler);
		UIEventListener.Get(this.selectHeroNext).onClick += new UIEventListener.VoidDelegate(this.SelectHeroNextButtonHandler);
		UIEventListener.Get(this.selectHeroPrevious).onClick += new UIEventListener.VoidDelegate(this.SelectHeroPreviousButtonHandler);
		UIEventListener.Get(this.backMenuButton).onClick += new UIEventListener.VoidDelegate(this.BackMenuButtonHandler);
		UIEventListener.Get(this.riskButton).onClick += new UIEventListener.VoidDelegate(this.RiskButtonHandler);
		UIEventListener.Get(this.kefuButton).onClick += new UIEventListener.VoidDelegate(this.KeFuButtonHandler);
		UIEventListener.Get(this.settingButton).onClick += new UIEventListener.VoidDelegate(this.SettingButtonHandler);
		// Decided before the special-offer popup check further down, which can raise the buy count
		// from 0 to 1; both values are below 5, so the same button stays visible.
		this.ShowTeShuYouHuiIcon ();
		this.n115_BeiJing.SetActive (false);
		this.n301_MainMenuBeiJing.SetActive (false);
		this.n115_activeButton.SetActive (false);
		// Cleared first so a repeated Start does not append a second set of six positions.
		this.heroPositionList.Clear();
		this.heroPositionList.Add(new Vector3(0f, 250f, 0f));
		this.heroPositionList.Add(new Vector3(120f, 230f, 0f));
		this.heroPositionList.Add(new Vector3(240f, 230f, 0f));
		this.heroPositionList.Add(new Vector3(500f, 230f, 0f));
		this.heroPositionList.Add(new Vector3(-240f, 230f, 0f));
		this.heroPositionList.Add(new Vector3(-120f, 230f, 0f));
		UIEventListener.Get(this.toolsMenu.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenToolsPopupHandler);
		UIEventListener.Get(this.StartGameHandlerMenu.gameObject).onClick += new UIEventListener.VoidDelegate(this.StartGameHandler);
		UIEventListener.Get(this.sureQuitButton.gameObject).onClick += new UIEventListener.VoidDelegate(this.SureQuitButtonHandler);
		UIEventListener.Get(this.consoleQuitButton.gameObject).onClick += new UIEventListener.VoidDelegate(this.ConsoleQuitButtonHandler);
		UIEventListener.Get(this.closeButton.gameObject).onClick += new UIEventListener.VoidDelegate(this.CloseButtonHandler);
		UIEventListener.Get(this.bargainGiftButton.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenAwardPopupHandler);
		UIEventListener.Get(this.upgardeMenu.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenUpgardePopupHandler);
		UIEventListener.Get(this.upgardeMenu2.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenUpgardePopupHandler);
		UIEventListener.Get(this.upgardeMenu3.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenUpgardePopupHandler);
		UIEventListener.Get(this.upgardeMenu4.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenUpgardePopupHandler);
		UIEventListener.Get(this.activityButton.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenActivityPopupHandler);
		UIEventListener.Get(this.dutyButton.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenDutyPopupHandler);
		UIEventListener.Get(this.luckDrawButton.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenLuckDrawPopupHandler);
		// The award menu object opens the challenge panel, not the award panel; the bargain gift
		// button is the one wired to OpenAwardPopupHandler.
		UIEventListener.Get(this.awardMenu.gameObject).onClick += new UIEventListener.VoidDelegate(this.ChallengeHandler);
		UIEventListener.Get(this.HelpAndNoticeMenu.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenHelpAndNoticePopupHandler);
		UIEventListener.Get(this.goldCoinMenu.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenRechargeMenuHandler);
		UIEventListener.Get(this.diamodnMenu.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenRechargeMenuHandler);
		UIEventListener.Get(this.playHeroVoice.gameObject).onClick += new UIEventListener.VoidDelegate(this.ClickHeroPlayVoiceHandler);
		UIEventListener.Get(this.rankListMenu.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenRankListMenuHandler);
		// The rank list, player info and challenge buttons all share OpenRankListMenuHandler, so
		// each of them opens the rank list.
		UIEventListener.Get(this.playerInfoMenu.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenRankListMenuHandler);
		UIEventListener.Get(this.moreGame.gameObject).onClick += new UIEventListener.VoidDelegate(this.MoreGameHandler);
		UIEventListener.Get(this.challengeButton.gameObject).onClick += new UIEventListener.VoidDelegate(this.OpenRankListMenuHandler);
		this.OnShowTotalWealth();
		this.OnShowPlayerLever();
		this.UpdateGiftButton();
		// Runs only when PlayGameTimes is a positive multiple of 6; at 0 the modulo is also 0,
		// which the second check excludes. On such a visit the first locked hero in the order
		// 1005, 1003, 1002, 1004, 1006, 1001 is shown, and its fixed index is used. Example:
		// PlayGameTimes = 12, hero 1005 unlocked and 1003 locked gives heroIndex 2. If all six are
		// unlocked, the stored index is kept.
		if (PlayerSession.getInstance().PlayGameTimes % 6 == 0 && PlayerSession.getInstance().PlayGameTimes != 0) {
			HeroModel heroModelById = PlayerSession.getInstance().GetHeroModelById(1005);
			if (heroModelById.IsUnLock == 0) {
				this.heroIndex = 3;
			} else {
				heroModelById = PlayerSession.getInstance().GetHeroModelById(1003);
				if (heroModelById.IsUnLock == 0) {
					this.heroIndex = 2;
				} else {
					heroModelById = PlayerSession.getInstance().GetHeroModelById(1002);
					if (heroModelById.IsUnLock == 0) {
						this.heroIndex = 1;
					} else {
						heroModelById = PlayerSession.getInstance().GetHeroModelById(1004);
						if (heroModelById.IsUnLock == 0) {
							this.heroIndex = 4;
						} else {
							heroModelById = PlayerSession.getInstance().GetHeroModelById(1006);
							if (heroModelById.IsUnLock == 0) {
								this.heroIndex = 5;
							} else {
								heroModelById = PlayerSession.getInstance().GetHeroModelById(1001);
								if (heroModelById.IsUnLock == 0) {
									this.heroIndex = 0;
								} else {
									this.heroIndex = PlayerSession.getInstance().CurrentHeroIndex;
								}
							}
						}
					}
				}
			}
		} else {
			this.heroIndex = PlayerSession.getInstance().CurrentHeroIndex;
		}
		// Stored back so the hero carousel and ChangeHeroSelectPoint read the same index this
		// method picked.
		PlayerSession.getInstance().CurrentHeroIndex = this.heroIndex;
		// Resumes the menu guide only when coming back from a game with the guide still
		// unfinished.
		if (PlayerSession.getInstance().IsFromGamePlayToMainMenu && PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 0) {
			MainMenuGuide.GetInstance().ShowMenuGuide();
		}
		// Shows the special-offer gift once. The buy count is saved as 1 before the popup opens,
		// so this condition, which needs 0, is false on later returns from a game.
		if (PlayerSession.getInstance().IsFromGamePlayToMainMenu && PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 1 && PlayerSession.getInstance().PlayerInfo.IsTeShuYouHuiLiBaoBuyTimes == 0) {
			PlayerSession.getInstance().SaveTeShuYouHuiLiBaoBuyTimes(1);
			PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.TeShuYouHuiLiBao);
		}
		// The luck-draw marker needs both unused free draws below the tip count and more than 888
		// gold coins; for example, exactly 888 coins keeps it hidden.
		if (PlayerSession.getInstance().PlayerInfo.IsFinishFreeLuckDrawEveryDay < PlayerSession.getInstance().TipLuckDrawTimes && PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount() > 888) {
			this.LuckDrawRedPointOnMainMenu(true);
		}
		// Order matters: ShowRedPoint first clears the duty marker, then DontGetAwardTimes
		// recounts unclaimed quests, and only after that the check below can turn the marker back
		// on without being reset again.
		this.ShowRedPoint();
		this.DontGetAwardTimes();
		if (PlayerSession.getInstance().TipEverydayDutyTimes > 0) {
			this.EverydayDutyRedPointOnMainMenu(true);
		}
		// The rename marker stays on until the nickname has been reset at least once.
		if (PlayerSession.getInstance().PlayerInfo.ResetNickNameTimes < 1) {
			this.AlertNameRedPointOnMainMenu(true);
		}
		if (PlayerSession.getInstance().IsHaveSDKActivity && PlayerSession.getInstance().GetAllSDKActivityList().Count > 0) {
			this.cuXiaoRedPoint.SetActive (true);
		}
	}

	/// <summary>
	/// Clears the daily-duty marker, then lights the same marker again if the greeting collection
	/// is complete or red-bag tips are pending; it does not look at the quest count that Start
	/// checks.
	/// </summary>
	public void ShowRedPoint()
	{
		this.EverydayDutyRedPointOnMainMenu(false);
		if (PlayerSession.getInstance().IsFinishGreetingCollection() || PlayerSession.getInstance().TipRedBagTimes > 0)
		{
			this.EverydayDutyRedPointOnMainMenu(true);
		}
	}

	/// <summary>
	/// Below 5 recorded special-offer purchases the offer button is shown; from 5 up the
	/// red-envelope button takes its place, so only one of the two is ever visible after this call.
	/// </summary>
	public void ShowTeShuYouHuiIcon()
	{
		if (PlayerSession.getInstance().PlayerInfo.IsTeShuYouHuiLiBaoBuyTimes < 5) {
			this.n204_TeShuYouHuiButton.SetActive (true);
			this.n115_redevenploesButton.SetActive (false);
		} else {
			this.n204_TeShuYouHuiButton.SetActive (false);
			this.n115_redevenploesButton.SetActive (true);
		}
	}

	/// <summary>
	/// On the first visit (luck-draw guide not finished) it records both the luck-draw guide and
	/// the overall guide as finished and resets the luck-draw guide step before the shop opens.
	/// </summary>
	public void N115_ShowSuperMaketHandler (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		if (PlayerSession.getInstance().PlayerInfo.IsFinishLuckDrawGuide == 0)
		{
			PlayerSession.getInstance().SaveFinishLuckDrawGuide();
			PlayerSession.getInstance().SaveFinishGuide();
			MainMenuGuide.GetInstance().ResetLuckDraw();
		}
		PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.SuperMaket);
		// Tab 1 of the shop; the recharge button opens the same popup on tab 2.
		this.superMaketButtonSelect.ChangeButton(1);
		DataEyeEvent.GetInstance().MenuButtonClickCount(MenuButtonEnum.SuperMaketButton);
	}

	/// <summary>
	/// Opens the settings popup on tab 1, while SettingButtonHandler opens it on tab 0.
	/// </summary>
	public void KeFuButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance ().ShowPop (MenuPopEnum.Setting);
		this.settingButtonSelect.ChangeButton(1);
	}

	public	void SettingButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.Setting);
		this.settingButtonSelect.ChangeButton(0);
	}

	/// <summary>
	/// The duty button opens the challenge popup on tab 0.
	/// </summary>
	public void N115_DutyButtonHandler (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.Challenge);
		this.challengeButtonSelect.ChangeButton(0);
		DataEyeEvent.GetInstance().MenuButtonClickCount(MenuButtonEnum.DutyButton);
	}

	public void N115_ChallengeActivityLevelButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.ActivityLevel);
		DataEyeEvent.GetInstance().MenuButtonClickCount(MenuButtonEnum.ChallengeButton);
	}

	/// <summary>
	/// Rank and red envelopes share one popup; this handler picks tab 0 and
	/// N115_RedevenploesButtonHandler picks tab 1.
	/// </summary>
	public void N115_RankButtonHandler (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.RankAndRedenvelops);
		this.rankAndRedenvelopesButtonSelect.ChangeButton(0);
		DataEyeEvent.GetInstance().MenuButtonClickCount(MenuButtonEnum.RankButton);
	}

	public void N115_UnClockButtonHandler (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.UnClockRole);
	}

	public void N115_UpdateButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.Update);
	}

	public void N115_RechargeButtonHandler (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.SuperMaket);
		this.superMaketButtonSelect.ChangeButton(2);
	}

	public void N115_PlayerInfoButtonHandler (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.PlayerInfo);
	}

	public void N115_RedevenploesButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.RankAndRedenvelops);
		this.rankAndRedenvelopesButtonSelect.ChangeButton(1);

	}

	public void CustomParametersButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.CustomParaters);
	}

	public void N204_TeShuYouHuiHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowLiBao (LiBaoZhuFuEnum.TeShuYouHuiLiBao);
	}

	public void N115_ShowXinShouLiBaoHandler (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.XinShouLiBao);
		DataEyeEvent.GetInstance().LiBaoMainMenuClickCount(LiBaoZhuFuEnum.XinShouLiBao);
	}

	/// <summary>
	/// The gift shown depends on MasterNowId: 0 and 1 both give CunZhangZhuFu, 2 and 3 their own
	/// gifts, and any other value opens nothing and records no click.
	/// </summary>
	public void N115_ShowCunZhangLiBaoHandler (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio (14024);
		switch (PlayerSession.getInstance().MasterNowId) {
		case 1: 
			PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangZhuFu);
			DataEyeEvent.GetInstance().LiBaoMainMenuClickCount(LiBaoZhuFuEnum.CunZhangZhuFu);
			break;
		case 2:
			PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangLiWu);
			DataEyeEvent.GetInstance().LiBaoMainMenuClickCount(LiBaoZhuFuEnum.CunZhangLiWu);
			break;
		case 3:
			PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangXinFaMing);
			DataEyeEvent.GetInstance().LiBaoMainMenuClickCount(LiBaoZhuFuEnum.CunZhangXinFaMing);
			break;
		case 0:
			PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangZhuFu);
			DataEyeEvent.GetInstance().LiBaoMainMenuClickCount(LiBaoZhuFuEnum.CunZhangZhuFu);
			break;
		}
	}

	public void N115_ShowXyyClothesLiBaoHandler (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.XYYNewYearClothes);
		DataEyeEvent.GetInstance().LiBaoMainMenuClickCount(LiBaoZhuFuEnum.XYYNewYearClothes);
	}

	public void N115_ActivityHandler (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		AndroidSDKManager.GetInstance().ShowActive();
		DataEyeEvent.GetInstance().MenuButtonClickCount(MenuButtonEnum.ActivityButton);
	}

	public	void N115_360LoginPrizeHandler (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		AndroidSDKManager.GetInstance().Game360Login();
	}
	public void Close360LoginPrizeButton()
	{
		this.n115_360LoginButton.SetActive(false);
	}

	/// <summary>
	/// Picks one gift button by purchase progress: the newcomer gift until the ZhiZun item pack is
	/// bought, then the clothes gift until that is bought, then the village-chief button. In the
	/// last branch the label text follows MasterNowId the same way as
	/// N115_ShowCunZhangLiBaoHandler, and other ids leave the label unchanged.
	/// </summary>
	public void UpdateGiftButton()
	{
		if (PlayerSession.getInstance().PlayerInfo.IsBuyZhiZunDaoJuLiBao == 0) {
			this.n115_xinShouLiBaoButton.SetActive (true);
			this.n115_cunZhangZhuFuButton.SetActive (false);
			this.n115_xyyClothesButton.SetActive (false);
		} else if (PlayerSession.getInstance().PlayerInfo.IsBuyYangYangFuZhuang == 0) {
			this.n115_xyyClothesButton.SetActive (true);
			this.n115_xinShouLiBaoButton.SetActive (false);
			this.n115_cunZhangZhuFuButton.SetActive (false);
		} else {
			this.n115_cunZhangZhuFuButton.SetActive (true);
			switch (PlayerSession.getInstance().MasterNowId) {
			case 1: 
				// The label is optional in the scene, so each case checks it for null before
				// writing.
				if (this.n115_cunZhangZhuFuName != null) {
					this.n115_cunZhangZhuFuName.text = "村长祝福";
				}
				break;
			case 2:
				if (this.n115_cunZhangZhuFuName != null) {
					this.n115_cunZhangZhuFuName.text = "村长礼物";
				}
				break;
			case 3:
				if (this.n115_cunZhangZhuFuName != null) {
					this.n115_cunZhangZhuFuName.text = "村长新发明";
				}
				break;
			case 0:
				if (this.n115_cunZhangZhuFuName != null) {
					this.n115_cunZhangZhuFuName.text = "村长祝福";
				}
				break;
			}

			this.n115_xinShouLiBaoButton.SetActive (false);
			this.n115_xyyClothesButton.SetActive (false);
		}
	}

	/// <summary>
	/// First link of a chain that opens at most one popup per call: a pending notice, otherwise the
	/// sign-in popup, otherwise the guide, otherwise the village-chief gift.
	/// </summary>
	public void ShowNoticePanel()
	{
		if (PlayerSession.getInstance().IsHaveNotice) {
			PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.GongGao);
			// Cleared after showing, so the next call falls through to ShowSignPanel.
			PlayerSession.getInstance().IsHaveNotice = false;
		} else {
			this.ShowSignPanel ();
		}
	}

	public void ShowSignPanel()
	{
		if (PlayerSession.getInstance().PlayerInfo.IsSignIn == 0) {
			PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.SignPop);
		} else if (PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 0) {
			MainMenuGuide.GetInstance().ShowMenuGuide();
		} else {
			this.ShowCunZhangZhuFu ();
		}
	}

	/// <summary>
	/// Shows the village-chief gift only once per session flag, and only after the guide is
	/// finished and the first endless-mode game has been played; the flag is cleared afterwards,
	/// even when MasterNowId matches no case.
	/// </summary>
	public void ShowCunZhangZhuFu()
	{
		if (PlayerSession.getInstance().isShowCunZhangZhuFu && PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 1 && PlayerSession.getInstance().PlayerInfo.IsNewPlayerFirstPlayWuJinModel == 1)
		{
			switch (PlayerSession.getInstance().MasterNowId)
			{
			case 1:
				PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangZhuFu);
				break;
			case 2:
				PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangLiWu);
				break;
			case 3:
				PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangXinFaMing);
				break;
			case 0:
				PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangZhuFu);
				break;
			}
			PlayerSession.getInstance().isShowCunZhangZhuFu = false;
		}
	}

	/// <summary>
	/// Positions the rank popup at the top-left anchor plus the player info menu offset, then tells
	/// the panel to fill in the main-menu view of the list.
	/// </summary>
	private void OpenRankPanel()
	{
		Vector3 localPosition = Vector3.zero;
		localPosition = this.leftTopAnchor.localPosition + this.playerInfoMenu.localPosition;
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.RankListPanel, localPosition);
		PanelController.getInstance().ShowBlackBackGround();
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.UpdateRankListShowInfo, RankListUIType.Main);
	}

	private void OpenRankListMenuHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		this.OpenRankPanel();
	}

	private void OpenPlayerInfoMenuHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		Vector3 localPosition = Vector3.zero;
		// Popup position is the sum of the board, anchor and button offsets plus 20 units to the
		// right; for example, board (0,0,0), anchor (-400,300,0) and button (60,-40,0) give
		// (-320,260,0).
		localPosition = this.board.localPosition + this.leftTopAnchor.localPosition + go.transform.localPosition + new Vector3(20f, 0f, 0f);
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.PlayerInfoPanel, localPosition);
		PanelController.getInstance().ShowBlackBackGround();
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.ShowPlayerStatueInfo, null);
	}

	private void OpenRechargeMenuHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		Vector3 localPosition = Vector3.zero;
		// Both the gold and diamond buttons call this, so the popup is placed next to whichever
		// one was clicked, offset by the goldCoin transform.
		localPosition = this.goldCoin.localPosition + this.rightTopAnchor.localPosition + go.transform.localPosition;
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.RechargeMenuPanel, localPosition);
		PanelController.getInstance().ShowBlackBackGround();
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.UpdateAllGoods, null);
	}

	public void OpenToolsPopupHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		Vector3 localPosition = Vector3.zero;
		localPosition = this.leftBottomAnchor.localPosition + go.transform.localPosition;
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.ToolsMenuPanel, localPosition);
		PanelController.getInstance().ShowBlackBackGround();
		// Sets the item panel's mode to the main-menu layout before asking it to refresh item
		// counts.
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnSetItemUIType, ItemBuyUIType.Main);
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowItemCount, null);
	}

	public void OpenAwardPopupHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		Vector3 localPosition = Vector3.zero;
		localPosition = this.rightTopAnchor.localPosition + go.transform.localPosition;
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.AwardMenuPanel, localPosition);
		PanelController.getInstance().ShowBlackBackGround();
		AwardPopupPanelController.getInstance().ShowPanel(AwardPopupPanelController.UIPanelEnum.AchievePanel);
	}

	/// <summary>
	/// Acts on nowHeroId. For a locked hero it opens the bargain gift popup only when that hero is
	/// the one tied to gift bag 7001, and for other locked heroes nothing opens. An unlocked hero
	/// opens the upgrade panel at centerAnchor plus the first upgrade menu offset, whichever of the
	/// four upgrade buttons was clicked.
	/// </summary>
	public void OpenUpgardePopupHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		int selectHeroId = this.nowHeroId;
		HeroModel heroModelById = PlayerSession.getInstance().GetHeroModelById(selectHeroId);
		if (heroModelById.IsUnLock == 0) {
			GiftBagModel giftBagModelById = ConfigContext.GetInstance().GetGiftBagModelById(7001);
			if (selectHeroId == giftBagModelById.HeroId) {
				this.OpenBargainGiftPopupHandler (this.awardMenu.gameObject);
				return;
			}
		} else {
			Vector3 localPosition = Vector3.zero;
			localPosition = this.centerAnchor.localPosition + this.upgardeMenu.localPosition;
			PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.UpgradeMenuPanel, localPosition);
			PanelController.getInstance().ShowBlackBackGround();
			NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.ShowThisPanel, UpgradeUIEnum.Main);
		}
	}

	/// <summary>
	/// On the first visit the activity guide is saved as finished and its guide step reset before
	/// the popup opens.
	/// </summary>
	public void OpenActivityPopupHandler(GameObject go)
	{
		if (PlayerSession.getInstance().PlayerInfo.IsFinishActivityGuide == 0)
		{
			PlayerSession.getInstance().SaveFinishActivityGuide();
			this.mainMenuGuide.ResetActivity();
		}
		MusicManager.GetInstance().PlayUIAudio(14024);
		Vector3 localPosition = Vector3.zero;
		localPosition = this.rightTopAnchor.localPosition + go.transform.localPosition;
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.ActivityMenuPanel, localPosition);
		PanelController.getInstance().ShowBlackBackGround();
	}

	public void OpenDutyPopupHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.DutyMenuPanel);
		PanelController.getInstance().ShowBlackBackGround();
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowSignItems, null);
	}

	public void OpenLuckDrawPopupHandler(GameObject go)
	{
		// Resets the luck-draw guide step when it is unfinished, but the finished flag itself is
		// only saved in N115_ShowSuperMaketHandler.
		if (PlayerSession.getInstance().PlayerInfo.IsFinishLuckDrawGuide == 0)
		{
			this.mainMenuGuide.ResetLuckDraw();
		}
		MusicManager.GetInstance().PlayUIAudio(14024);
		Vector3 localPosition = this.rightTopAnchor.localPosition + go.transform.localPosition;
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.LuckDrawMenuPanel, localPosition);
		PanelController.getInstance().ShowBlackBackGround();
	}

	/// <summary>
	/// The black background is shown before the popup here, while the other handlers show the popup
	/// first; the panel is then asked to reload all gift bags.
	/// </summary>
	public void OpenBargainGiftPopupHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		Vector3 localPosition = this.rightBottomAnchor.localPosition + go.transform.localPosition;
		PanelController.getInstance().ShowBlackBackGround();
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.BargainGiftMenuPanel, localPosition);
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.UpdateAllGiftBag, null);
	}

	public void OpenHelpAndNoticePopupHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		Vector3 localPosition = this.leftTopAnchor.localPosition + go.transform.localPosition;
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.HelpAndNoticePanel, localPosition);
		PanelController.getInstance().ShowBlackBackGround();
	}

	/// <summary>
	/// Switches the effect object on the first ShowUpgradeAndUnlock found under the center anchor,
	/// so a component must exist there.
	/// </summary>
	public void ChangeEffect(bool flag)
	{
		this.centerAnchor.GetComponentInChildren<ShowUpgradeAndUnlock>().SetTeXiaoGameObject(flag);
	}

	/// <summary>
	/// Syncs nowHeroId with the session's selected hero before the clothes panel redraws its hero
	/// info.
	/// </summary>
	public void OnShowHeroInfo()
	{
		this.nowHeroId = PlayerSession.getInstance().selectHeroId;
		ChangeClothesPanel.GetInstance().OnShowHeroInfo();
	}

	/// <summary>
	/// Name, special skills and unlock price come from cModel, while the stars come from pModel; go
	/// must carry a ShowUpgradeAndUnlock component.
	/// </summary>
	public void SetHeroInfoUI(GameObject go, HeroModel cModel, HeroModel pModel)
	{
		go.GetComponent<ShowUpgradeAndUnlock>().SetHeroName(cModel.getShowName());
		go.GetComponent<ShowUpgradeAndUnlock>().SetSpecialSkills(cModel);
		go.GetComponent<ShowUpgradeAndUnlock>().SetStarSprites(pModel);
		go.GetComponent<ShowUpgradeAndUnlock>().SetUnlockPrice(cModel.getShowPrice());
	}

	/// <summary>
	/// Reads gold and diamond counts from their item models in the session and writes them as plain
	/// numbers; the star and gem widget is refreshed only if its instance exists.
	/// </summary>
	public void OnShowTotalWealth()
	{
		ItemModel itemModelById = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId);
		this.goldCoinLabel.text = itemModelById.getCount().ToString();
		ItemModel itemModelById2 = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId);
		this.diamondLabel.text = itemModelById2.getCount().ToString();
		if (StarAndGemInfo.GetInstance() != null)
		{
			StarAndGemInfo.GetInstance().UpdateCount();
		}
	}

	public void OnShowPlayerLever()
	{
		AchieveModel achieveModel = null;
		// A title id of 0 means none is chosen yet: the default achievement becomes the title, it
		// is saved as selected, and the newcomer achievement step is advanced before the labels
		// are filled.
		if (PlayerSession.getInstance().PlayerInfo.NowTitleId == 0)
		{
			achieveModel = ConfigContext.GetInstance().GetAchieveById(MyParameter.moRenAchieveModelId);
			PlayerSession.getInstance().ChangePlayerTitle(achieveModel.getShowName());
			PlayerSession.getInstance().SaveAchieveModelIsSelect(MyParameter.moRenAchieveModelId);
			AchievementController.getInstance().ChangeNewPlayerGideAchieve(1);
		}
		else
		{
			achieveModel = ConfigContext.GetInstance().GetAchieveById(PlayerSession.getInstance().PlayerInfo.NowTitleId);
		}
		this.n115_playerTitleSprite.spriteName = achieveModel.getAchieveIcon();
		this.n115_playerNickNameLabel.text = PlayerSession.getInstance().PlayerInfo.PlayerName.ToString();
		this.n115_playerRedBagNumLabel.text = PlayerSession.getInstance().PlayerInfo.CollectionCount.ToString();
		this.todayHighScore.text = "今天最高分："+PlayerSession.getInstance().PlayerInfo.TodayHighScore.ToString();
	}

	private void ChangeHeroIcon(int index, TrunType type)
	{
	}

	/// <summary>
	/// Linear grow over 0.3 seconds from scale 1 to zoomRatio; with zoomRatio 2, after 0.15 s the
	/// fraction is 0.5 and the scale is 1.5. The loop stops before the fraction reaches 1, so the
	/// final line sets the exact target scale.
	/// </summary>
	private IEnumerator RoleSelectScaleToBig()
	{
		float currentTime = 0f;
		float totalTime = 0.3f;
		while (currentTime < totalTime)
		{
			float CalTime = currentTime / totalTime;
			this.nowObject.localScale = Vector3.Lerp(new Vector3(1f, 1f, 1f), new Vector3(this.zoomRatio, this.zoomRatio, this.zoomRatio), CalTime);
			currentTime += Time.deltaTime;
			yield return null;
		}
		this.nowObject.localScale = new Vector3(this.zoomRatio, this.zoomRatio, this.zoomRatio);
		yield break;
	}

	/// <summary>
	/// Shrinks temp from whatever scale it has now back to 1 over 0.3 seconds, with the same final
	/// snap as the grow animation.
	/// </summary>
	private IEnumerator RoleSelectScaleToSmall(Transform temp)
	{
		float currentTime = 0f;
		float totalTime = 0.3f;
		Vector3 startVector3 = temp.localScale;
		while (currentTime < totalTime)
		{
			float CalTime = currentTime / totalTime;
			temp.localScale = Vector3.Lerp(startVector3, new Vector3(1f, 1f, 1f), CalTime);
			currentTime += Time.deltaTime;
			yield return null;
		}
		temp.localScale = new Vector3(1f, 1f, 1f);
		yield break;
	}

	public void ClickHeroPlayVoiceHandler(GameObject go)
	{
		// Clicks are ignored while the game is paused or slowed below a quarter of normal speed,
		// for example when timeScale is 0.
		if (Time.timeScale < 0.25f)
		{
			Debug.Log("return ....");
		}
		else
		{
			this.NowHeroFingerDown();
		}
	}

	/// <summary>
	/// Refreshes nowHeroId from the session, then plays one randomly chosen voice clip of that hero
	/// from the asset pool.
	/// </summary>
	public void NowHeroFingerDown()
	{
		this.nowHeroId = PlayerSession.getInstance().selectHeroId;
		
		HeroModel heroByID = ConfigContext.GetInstance().GetHeroByID(this.nowHeroId);
		int randomAudioId = heroByID.getRandomAudioId();
		AudioClip audioClip = GameAssetPool.GetInstance().GetAudioClip(randomAudioId);
		MusicManager.GetInstance().PlayHeroAudio(audioClip);
	}

	/// <summary>
	/// Starting a game needs the selected hero's current clothes to be unlocked; otherwise the
	/// unlock popup opens and nothing else changes. The start guide is marked finished either way.
	/// </summary>
	public void StartGameHandler(GameObject go)
	{
		if (PlayerSession.getInstance().PlayerInfo.IsFinishStartGameGuide == 0)
		{
			PlayerSession.getInstance().SaveFinishStartGameGuide();
		}
		int selectHeroId = PlayerSession.getInstance().selectHeroId;
		
		HeroModel heroModelById = PlayerSession.getInstance().GetHeroModelById(selectHeroId);
		ClothesModel clothesModelById = PlayerSession.getInstance().GetClothesModelById(heroModelById.NowSelectClothesId);
		if (clothesModelById.IsUnLock == 1)
		{
			// Counted before the scene switch, so the multiple-of-6 check in Start sees the new
			// total on the next menu visit.
			PlayerSession.getInstance().PlayGameTimes++;
			// Hero order is 1-based and the stored index 0-based, so a hero with order 3 is saved
			// as index 2.
			PlayerSession.getInstance().CurrentHeroIndex = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId).getOrder() - 1;
			MusicManager.GetInstance().PlayUIAudio(14053);
			PlayerSession.getInstance().ResetDataInStarNewGame();
			SpecialSkillController.GetInstance().ChangeActiveSkill(selectHeroId);
			// These first-play flags are saved before the analytics events are sent, so each event
			// is sent only while its flag is still 0.
			if (PlayerSession.getInstance().PlayerInfo.IsNewPlayerFirstPlayWuJinModel == 0)
			{
				PlayerSession.getInstance().SaveIsNewPlayerFirstPlayWuJinModel();
				DataEyeEvent.GetInstance().FirstTimeEnterEndlessLevelPlayerCount();
			}
			if (PlayerSession.getInstance().PlayerInfo.IsFirstPlayWuJinModelEveryday == 0)
			{
				PlayerSession.getInstance().SaveIsFirstPlayWuJinModelEveryday(1);
				DataEyeEvent.GetInstance().EverydayFirstTimeEnterEndlessLevelPlayerCount();
			}
			DataEyeEvent.GetInstance().EndlessLevelEnterTimes();
			// Loads the gameplay scene only after all session updates above are done.
			LoadingController.Instance.SwitchLevel("PlayGame", false);
		}
		else
		{
			PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.UnClockRole);
		}
	}

	public void ShowActivityGuide()
	{
		this.mainMenuGuide.Activity();
	}

	/// <summary>
	/// Closes the unlock-or-start guide overlay, then follows the same locked/unlocked branching on
	/// nowHeroId as OpenUpgardePopupHandler.
	/// </summary>
	public void UnClockButtonHandler(GameObject go)
	{
		this.guideBlackBackSprite.SetActive(false);
		this.unClockorStart.SetActive(false);
		PlayerSession.getInstance().IsUnClockGuide = 0;
		Debug.Log("this is unclockButton");
		MusicManager.GetInstance().PlayUIAudio(14024);
		int selectHeroId = this.nowHeroId;
		
		HeroModel heroModelById = PlayerSession.getInstance().GetHeroModelById(selectHeroId);
		if (heroModelById.IsUnLock == 0)
		{
			GiftBagModel giftBagModelById = ConfigContext.GetInstance().GetGiftBagModelById(7001);
			if (selectHeroId == giftBagModelById.HeroId)
			{
				this.OpenBargainGiftPopupHandler(this.awardMenu.gameObject);
				return;
			}
		}
		else
		{
			Vector3 localPosition = Vector3.zero;
			localPosition = this.centerAnchor.localPosition + this.upgardeMenu.localPosition;
			PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.UpgradeMenuPanel, localPosition);
			PanelController.getInstance().ShowBlackBackGround();
			NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.ShowThisPanel, UpgradeUIEnum.Main);
		}
	}

	/// <summary>
	/// Closes the unlock-or-start overlay and clears the session's unlock-guide flag without
	/// opening anything.
	/// </summary>
	public void CloseButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		this.guideBlackBackSprite.SetActive(false);
		this.unClockorStart.SetActive(false);
		PlayerSession.getInstance().IsUnClockGuide = 0;
	}

	/// <summary>
	/// Shows the overlay and sets the unlock-guide flag to 1; CloseButtonHandler and
	/// UnClockButtonHandler set it back to 0.
	/// </summary>
	public void ShowUnClockOrStart()
	{
		this.guideBlackBackSprite.SetActive(true);
		PlayerSession.getInstance().IsUnClockGuide = 1;
		this.unClockorStart.SetActive(true);
	}

	public void ShowQuitPanel()
	{
		// The quit dialog stays hidden until the luck-draw guide is finished.
		if (PlayerSession.getInstance().PlayerInfo.IsFinishLuckDrawGuide != 0)
		{
			this.guideBlackBackSprite.SetActive(true);
			this.quitPanel.SetActive(true);
		}
	}

	public void HiddenQuitPanel()
	{
		this.guideBlackBackSprite.SetActive(false);
		this.quitPanel.SetActive(false);
	}

	public void SureQuitButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
        // Logs out through the login proxy at the configured server address before asking the
        // Android SDK to exit.
        LoadingController.Instance.loginProxy.Logout(NetworkUtil.HTTP_SERVER_URL);
		AndroidSDKManager.GetInstance().SMSExit();
	
	}
	public	void ConsoleQuitButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		this.HiddenQuitPanel();
	}

	private void MoreGameHandler(GameObject go)
	{
	}

	private void ChallengeHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		Vector3 localPosition = Vector3.zero;
		localPosition = this.rightTopAnchor.localPosition + go.transform.localPosition;
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.ChallengePanel, localPosition);
		PanelController.getInstance().ShowBlackBackGround();
	}

	public void LuckDrawRedPointOnMainMenu(bool flag)
	{
		this.luckDrawRedPoint.SetActive(flag);
	}

	/// <summary>
	/// Rebuilds the unclaimed-quest counter from scratch. Example: three finished quests, one of
	/// them already claimed, leaves TipEverydayDutyTimes at 2. Callers read the counter after this
	/// method runs.
	/// </summary>
	public void DontGetAwardTimes()
	{
		PlayerSession.getInstance().TipEverydayDutyTimes = 0;
		List<DailyQusetModel> dailyQuest3List = PlayerSession.getInstance().GetDailyQuest3List();
		// An empty quest list leaves the counter at 0.
		for (int i = 0; i < dailyQuest3List.Count; i++)
		{
			if (dailyQuest3List[i].IsFinish == 1 && dailyQuest3List[i].IsGetPrize == 0)
			{
				PlayerSession.getInstance().TipEverydayDutyTimes++;
			}
		}
	}

	public void EverydayDutyRedPointOnMainMenu(bool flag)
	{
		this.everydayDutyRedPoint.SetActive(flag);
	}

	public void RedBagRedPointOnMainMenu(bool flag)
	{
		this.redBageRedPoint.SetActive(flag);
	}

	public void AlertNameRedPointOnMainMenu(bool flag)
	{
		this.alertNameRedPoint.SetActive(flag);
	}

	public void HideHeroLock(string heroId)
	{
	}

	/// <summary>
	/// Only the point whose position matches CurrentHeroIndex is active; if the index is outside
	/// the list, every point stays off.
	/// </summary>
	public void ChangeHeroSelectPoint()
	{
		for (int i = 0; i < this.heroSelectPointList.Count; i++)
		{
			this.heroSelectPointList[i].SetActive(false);
			if (PlayerSession.getInstance().CurrentHeroIndex == i)
			{
				this.heroSelectPointList[i].SetActive(true);
			}
		}
	}

	/// <summary>
	/// Both arrow buttons hand the move to HeroSelect, which owns the hero carousel.
	/// </summary>
	private void SelectHeroNextButtonHandler(GameObject go)
	{
		HeroSelect.getInstance().OnHeroMoveRight();
	}

	private void SelectHeroPreviousButtonHandler(GameObject go)
	{
		HeroSelect.getInstance().OnHeroMoveLeft();
	}

	private void BackMenuButtonHandler(GameObject go)
	{
		PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.ClickStartGame);
	}

	private void RiskButtonHandler(GameObject go)
	{
		// Opens the challenge panel with ShowPanel and no position, and sets the session mask flag
		// before the black background appears.
		PanelController.getInstance ().ShowPanel (PanelController.UIPanelEnum.ChallengePanel);
		PlayerSession.getInstance().IsShowMask = true;
		PanelController.getInstance ().ShowBlackBackGround ();
	}

}
