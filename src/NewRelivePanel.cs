/*
 * Revive popup offering two paid revive options, a hero upgrade button and a close button. On
 * Android each revive goes through an SMS purchase whose success or fail callback continues the
 * flow; on other platforms the success method is called directly. Success hides the panel, resets
 * the hero and asks PopViewGamePlayControl for a countdown, whose CountDownHandler event comes
 * back here to revive with or without the super magnet. Closing the panel, or TimeCountDown
 * running out without a revive, leads to the settlement or risk-level result through
 * JumpToGameOverPanel.
 */
using UnityEngine;
using System.Collections;

public class NewRelivePanel : MonoBehaviour
{
/// <summary>
    /// 复活按钮
    /// </summary>
    public Transform reliveButton;

    /// <summary>
    /// 超级复活按钮
    /// </summary>
    public Transform superReliveButton;

    /// <summary>
    /// 升级按钮
    /// </summary>
    public GameObject heroUpgradeButton;

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public Transform closeButton;

    /// <summary>
    /// 倒计时文本
    /// </summary>
    public UILabel countDownLabel;

    /// <summary>
    /// 复活
    /// </summary>
    public UILabel reliveLabel;

    public GameObject continueGameTipsForIOS;

    public GameObject superReliveGameTipsForIOS;

    /// <summary>
    /// Set by ReadyRelive and cleared on each enable. TimeCountDown only jumps to the result screen
    /// while this is false.
    /// </summary>
    private bool isRelieved = false;

    void Start()
    {
        UIEventListener.Get(reliveButton.gameObject).onClick += ReliveButtonHandler;
        UIEventListener.Get(superReliveButton.gameObject).onClick += SuperReliveButtonHandler;
        UIEventListener.Get(heroUpgradeButton).onClick += HeroUpgradeButtonHandler;
        UIEventListener.Get(closeButton.gameObject).onClick += CloseButtonHandler;
        // The countdown event is subscribed in Start. It delivers the super-revive flag back to
        // NewRelivePanel_CountDownHandler.
        PopViewGamePlayControl.getInstance().CountDownHandler += NewRelivePanel_CountDownHandler;
        reliveLabel.text = "继续游戏";
    }

    void OnEnable()
    {
        continueGameTipsForIOS.SetActive(false);
        superReliveGameTipsForIOS.SetActive(false);
        isRelieved = false;
    }

    /// <summary>
    /// Shows the whole seconds left; for example, a count of 5 reads 4 after 1.3 seconds. When the
    /// time is up, it goes to the result screen unless a revive already happened.
    /// </summary>
    IEnumerator TimeCountDown(int count)
    {
        float endTime = 0.00f;
        countDownLabel.text = endTime.ToString();
        while (endTime < count)
        {
            endTime += Time.deltaTime;
            countDownLabel.text = (count - Mathf.FloorToInt(endTime)).ToString();
            yield return null;
        }
        if (!isRelieved)
        {
            JumpToGameOverPanel();
        }
    }

    /// <summary>
    /// 升级英雄
    /// </summary>
    /// <param name="go"></param>
    private void HeroUpgradeButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        PopViewGamePlayControl.getInstance().ShowUpgradePop();
    }

    /// <summary>
    /// 继续游戏
    /// </summary>
    /// <param name="go"></param>
    void ReliveButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (Application.platform == RuntimePlatform.Android)
        {
            // The game is paused before the purchase. SMSRelieveFail sets Time.timeScale back to 1
            // and does not close this panel.
            GamePlay.main.GamePause(true);
            MusicManager.GetInstance().PlayUIAudio(14024);
            AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.RELIVE, SMSRelieveSuccess, SMSRelieveFail, 0);
        }
        else
        {
            SMSRelieveSuccess(0);
        }
    }

    /// <summary>
    /// 超级复活
    /// </summary>
    /// <param name="go"></param>
    void SuperReliveButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (Application.platform == RuntimePlatform.Android)
        {
            GamePlay.main.GamePause(true);
            MusicManager.GetInstance().PlayUIAudio(14024);
            AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.SUPER_RELIVE, SMSSuperRelieveSuccess, SMSRelieveFail, 0);
        }
        else
        {
            SMSSuperRelieveSuccess(0);
        }
    }

    /// <summary>
    /// The int argument is not used. In risk level 0 the 1000 coins go to the session; otherwise
    /// they are saved as an item. IsReviveTimes is later reported when leaving the settlement.
    /// </summary>
    public void SMSRelieveSuccess(int nullId)
    {
        HTLController.main.CanelWalkHTL();

        StartCoroutine("ReadyRelive", false);
        if (RiskLevelController.GetInstance().NowRiskLevelId == 0)
        {
            PlayerSession.getInstance().setGoldCoins(1000);

        }
        else
        {
            BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 1000);
        }

        DataEyeEvent.GetInstance().ContinueGameTimes();
        PlayerSession.getInstance().IsReviveTimes++;
        MusicManager.GetInstance().OpenAllAudioSource();
    }

    /// <summary>
    /// A super revive credits 1000 coins to the session whatever the risk level.
    /// </summary>
    public void SMSSuperRelieveSuccess(int nullId)
    {
        HTLController.main.CanelWalkHTL();

        StartCoroutine("ReadyRelive", true);
        PlayerSession.getInstance().setGoldCoins(1000);
        DataEyeEvent.GetInstance().SuperReviveTimes();
        PlayerSession.getInstance().IsReviveTimes++;
        MusicManager.GetInstance().OpenAllAudioSource();
    }

    public void SMSRelieveFail(int nullId)
    {
        Time.timeScale = 1;
        MusicManager.GetInstance().OpenAllAudioSource();
        Debug.Log("SMS Relive false ");
    }

    IEnumerator ReadyRelive(bool isSuperRelive)
    {
        // isRelieved is set first, so a running TimeCountDown does not also jump to the result
        // screen. Deactivating the object stops its coroutines, but the calls below still run
        // because they come before the first yield.
        isRelieved = true;
        gameObject.SetActive(false);
        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.ReliveSkillId);
        PlayerSession.getInstance().heroController.DistroyBossItem();
        PlayerSession.getInstance().heroMoveController.RestartGamePlay();
        PlayerSession.getInstance().heroMoveController.Reset();
        // The flag passed here returns through CountDownHandler to pick Relive or SuperRelive.
        PopViewGamePlayControl.getInstance().StartNewCountDown(isSuperRelive);
        yield return null;
    }
    private void NewRelivePanel_CountDownHandler(bool isSuperRelive)
    {
        if (isSuperRelive)
        {
            SuperRelive();
            return;
        }
        Relive();
    }

    void Relive()
    {
        PlayerSession.getInstance().heroController.heroLiveStatus = HeroLiveStatus.Live;
        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.ShieldSkillId);
        GamePlay.main.PlayHeroRun();
    }

    void SuperRelive()
    {
        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.ShieldSkillId);
        PlayerSession.getInstance().heroController.heroLiveStatus = HeroLiveStatus.Live;
        // Same steps as Relive, plus the super magnet skill.
        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.SuperMagnetSkillId);
        GamePlay.main.PlayHeroRun();
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    /// <param name="go"></param>
    void CloseButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        JumpToGameOverPanel();
    }

    /// <summary>
    /// 前往结算页
    /// </summary>
    void JumpToGameOverPanel()
    {
        // In risk level 0, a collected gold box is shown first; otherwise the revive popup is
        // closed and the settlement opens. In other risk levels the level is settled unless it is
        // a boss war, and then the risk-level result opens.
        if (RiskLevelController.GetInstance().NowRiskLevelId == 0)
        {
            //判断需要弹出什么界面
            if (PlayerSession.getInstance().GetGoldBoxCount() >= 1)
            {
                PlayerSession.getInstance().goldBoxController.ShowGoldBoxGameObjcet();
            }
            else
            {
                PopViewGamePlayControl.getInstance().CloseRevivePop();
                PopViewGamePlayControl.getInstance().ShowSettlementPop();
            }
        }
        else
        {
            if (RiskLevelController.GetInstance().nowRiskLevelType != RiskLevelType.BossWar)
            {
                RiskLevelController.GetInstance().SelletFinish();
            }
            PopViewGamePlayControl.getInstance().ShowOrCloseReliveRiskLevel(false);
            PopViewGamePlayControl.getInstance().ShowRiskLevelPop();
        }
        // StopWalkHTL runs on every path.
        HTLController.main.StopWalkHTL();
    }
}
