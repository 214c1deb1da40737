/*
 * Offers the dead player a paid revive. The relive button starts an SMS purchase. On success the
 * panel hides, the relive skill is released, boss items are removed and a countdown starts; 3
 * seconds later the hero gets the paper-airplane skill, is set running and is marked alive.
 * Closing moves on to the game-over panel. Each time the panel is enabled, its score and coin
 * labels are refreshed, with double icons when GoldCoinStep is 2.
 */
using UnityEngine;

public class RelivePanel : MonoBehaviour {
	public Transform reliveButton;
	public Transform homeButton;
	public Transform closeButton;
	public Transform upgradeButton;
	public UISprite doubleGoldCoinSprite;//翻倍金币图标
	public UISprite doubleScoreSprite;//翻倍分数图标
	public UILabel scoreLabel;
	public UILabel coldCoinLabel;

	// Use this for initialization
	void Start () {
        // Handlers are added in Start, which runs once per component, so enabling the panel again
        // does not add them twice.
        UIEventListener.Get(reliveButton.gameObject).onClick += ReliveButtonHandler;
		UIEventListener.Get(closeButton.gameObject).onClick += CloseButtonHandler;
        UIEventListener.Get(upgradeButton.gameObject).onClick += UpgradeButtonHandler;
	}

	void OnEnable () {
		UpdateScoreLabel(PlayerSession.getInstance().GetPlayScore());
		UpdateCoinGoldLabel(PlayerSession.getInstance().GetPlayGoldCoins());
	}

    void ReliveButtonHandler (GameObject go) {
        MusicManager.GetInstance().PlayUIAudio (14024);
        AndroidSDKManager.GetInstance ().SMSBuyItems (SMSItemType.RELIVE, SMSRelieveSuccess, SMSRelieveFail,0);
    }

    public void SMSRelieveSuccess(int nullId)
    {
        ReadyRelive();
        Debug.Log("SMS Relive!!");
    }

    public void SMSRelieveFail(int nullId)
    {
        Debug.Log("SMS Relive false ");
    }

    void ReadyRelive () {
        GamePlayPanelController.getInstance().HidePopup(GamePlayPanelController.GamePlayUIPanelEnum.RelivePanel);   
        PlayerSession.getInstance ().heroController.ReleaseSkill (GameAssetPool.ReliveSkillId);
		PlayerSession.getInstance ().heroController.DistroyBossItem ();
        GamePlayPanelController.getInstance ().StartCountDown ();
        // heroLiveStatus becomes Live only in Relive, which runs 3 seconds later while the
        // countdown plays.
        Invoke ("Relive", 3.0f);
	}

	void Relive () {
		PlayerSession.getInstance ().heroController.ReleaseSkill (GameAssetPool.PaperAirplaneSkillId);
		GamePlay.main.PlayHeroRun ();
		PlayerSession.getInstance ().heroController.heroLiveStatus = HeroLiveStatus.Live;
	}

	void CloseButtonHandler (GameObject go) {
        MusicManager.GetInstance().PlayUIAudio (14024);
		GamePlayPanelController.getInstance().HidePopup(GamePlayPanelController.GamePlayUIPanelEnum.RelivePanel);
		GamePlayPanelController.getInstance().DisplayPopup(GamePlayPanelController.GamePlayUIPanelEnum.GameOverPanel);
	}

    void UpgradeButtonHandler (GameObject go) {
        MusicManager.GetInstance().PlayUIAudio(14024);
        BuyAndRechargeUtil.FullLvUp(UpgradeUIEnum.Relieve);
    }

    public void UpdateScoreLabel (int count) {
        // Plays the UI click sound on every call, including the refresh from OnEnable.
        MusicManager.GetInstance().PlayUIAudio(14024);
        if(PlayerSession.getInstance().GoldCoinStep == 2) {
            doubleScoreSprite.gameObject.SetActive(true);
        } else {
            doubleScoreSprite.gameObject.SetActive(false);
        }
        scoreLabel.text = count.ToString();
    }

    public void UpdateCoinGoldLabel (int count) {
        if(PlayerSession.getInstance().GoldCoinStep == 2) {
            doubleGoldCoinSprite.gameObject.SetActive(true);
        } else {
            doubleGoldCoinSprite.gameObject.SetActive(false);
        }
        coldCoinLabel.text = count.ToString();
    }
}
