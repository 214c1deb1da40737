using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// In-run popup hub, the game-play counterpart of PopViewCloseControl: each popup is a panel
/// object set in the scene, shown with SetActive(true) and hidden with SetActive(false). Popups
/// open over what is showing (the settlement opens its gift pack or title popup on top of itself).
/// </summary>
public class PopViewGamePlayControl : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; getInstance returns null outside the game-play scene.
    /// </summary>
    private static PopViewGamePlayControl instance = null;

    /// <summary>
    /// Raised when the countdown after a revive ends; the flag tells a super revive.
    /// </summary>
    public event Action<bool> CountDownHandler;

    public GameObject revivePop;
    public GameObject settlementPop;
    public GameObject victoryPop;
    public GameObject failurePop;
    public GameObject riskLevelPop;
    public GameObject tiaoZhanChengGong;
    public GameObject upgradePop;
    public GameObject everyDayDutyPop;
    public GameObject superMaket;
    public GameObject finishTitlePop;
    public GameObject unlockHeroSuccessPop;
    public GameObject weiChatPrizePop;
    public GameObject rechargeTips;
    public GameObject model3D;
    public GameObject superMaketCloseButton;
    public GameObject upgradeCloseButton;

    public GameObject cunZhangZhuFu;
    public GameObject myyDaLiBao;
    public GameObject xinShouDaLiBao;
    public GameObject yyClothesLiBao;
    public GameObject teShuYouHuiLiBao;
    public GameObject cunZhangLiWu;
    public GameObject cunZhangXinFaMing;

    /// <summary>
    /// Seconds the revive popup waits before it gives up and moves on to the result.
    /// </summary>
    public int reliveCountDownTime = 5;

    public static PopViewGamePlayControl getInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        UIEventListener.Get(superMaketCloseButton).onClick += CloseSuperMaketPop;
        UIEventListener.Get(upgradeCloseButton).onClick += CloseUpgradePop;
    }

    /// <summary>
    /// The shop opened from the pause popup (PausePop sets IsShowPause) goes back to it, where the
    /// run is resumed.
    /// </summary>
    void CloseSuperMaketPop(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        superMaket.SetActive(false);
        if (PlayerSession.getInstance().IsShowPause)
        {
            PlayerSession.getInstance().IsShowPause = false;
            ShowEveryDayDutyPop();
        }
    }

    void CloseUpgradePop(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        upgradePop.SetActive(false);
    }

    public void ShowRevivePop()
    {
        revivePop.SetActive(true);
        // The revive panel's own countdown; when it runs out the panel goes on to the result.
        revivePop.GetComponent<NewRelivePanel>().StartCoroutine("TimeCountDown", reliveCountDownTime);
    }

    public void CloseRevivePop()
    {
        revivePop.SetActive(false);
    }

    /// <summary>
    /// In a risk level the same revive panel is shown; it sends the player to the risk-level result.
    /// </summary>
    public void ShowOrCloseReliveRiskLevel(bool flag)
    {
        if (flag)
        {
            ShowRevivePop();
        }
        else
        {
            CloseRevivePop();
        }
    }

    public void ShowSettlementPop()
    {
        settlementPop.SetActive(true);
    }

    public void ShowVictoryPop()
    {
        victoryPop.SetActive(true);
    }

    public void ShowFailurePop()
    {
        failurePop.SetActive(true);
    }

    public void ShowRiskLevelPop()
    {
        riskLevelPop.SetActive(true);
    }

    public void ShowTiaoZhanChengGong(bool flag)
    {
        tiaoZhanChengGong.SetActive(flag);
    }

    public void ShowUpgradePop()
    {
        upgradePop.SetActive(true);
    }

    /// <summary>
    /// The pause popup, which lists today's daily quests.
    /// </summary>
    public void ShowEveryDayDutyPop()
    {
        everyDayDutyPop.SetActive(true);
    }

    public void CloseEveryDayDutyPop()
    {
        everyDayDutyPop.SetActive(false);
    }

    public void ShowSuperMaketPop()
    {
        superMaket.SetActive(true);
    }

    public void ShowFinishTitlePop()
    {
        finishTitlePop.SetActive(true);
    }

    public void CloseFinishTitlePop()
    {
        finishTitlePop.SetActive(false);
    }

    public void ShowUnlockHeroSuccessPop()
    {
        unlockHeroSuccessPop.SetActive(true);
    }

    public void CloseUnlockHeroSuccessPop()
    {
        unlockHeroSuccessPop.SetActive(false);
    }

    public void ShowWeiChatPrizePop()
    {
        weiChatPrizePop.SetActive(true);
    }

    public void CloseWeiChatPrizePop()
    {
        weiChatPrizePop.SetActive(false);
    }

    public void ShowRechargeTips(RechargeModel rm)
    {
        rechargeTips.SetActive(true);
        // The 3D model is hidden while the recharge tips are open; RechargeUI shows it again.
        if (model3D.activeSelf)
        {
            Show3Dmodel(false);
        }
        rechargeTips.GetComponent<RechargeUI>().UpdateUI(rm);
    }

    public void Show3Dmodel(bool flag)
    {
        model3D.SetActive(flag);
    }

    public void ShowLiBao(LiBaoZhuFuEnum liBaoZhuFu)
    {
        GameObject liBao = GetLiBao(liBaoZhuFu);
        if (liBao != null)
        {
            liBao.SetActive(true);
        }
    }

    public void CloseLiBao(LiBaoZhuFuEnum liBaoZhuFu)
    {
        GameObject liBao = GetLiBao(liBaoZhuFu);
        if (liBao != null)
        {
            liBao.SetActive(false);
        }
    }

    GameObject GetLiBao(LiBaoZhuFuEnum liBaoZhuFu)
    {
        switch (liBaoZhuFu)
        {
            case LiBaoZhuFuEnum.CunZhangZhuFu:
                return cunZhangZhuFu;
            case LiBaoZhuFuEnum.MYYDaLiBao:
                return myyDaLiBao;
            case LiBaoZhuFuEnum.XinShouLiBao:
                return xinShouDaLiBao;
            case LiBaoZhuFuEnum.XYYNewYearClothes:
                return yyClothesLiBao;
            case LiBaoZhuFuEnum.TeShuYouHuiLiBao:
                return teShuYouHuiLiBao;
            case LiBaoZhuFuEnum.CunZhangLiWu:
                return cunZhangLiWu;
            case LiBaoZhuFuEnum.CunZhangXinFaMing:
                return cunZhangXinFaMing;
            default:
                return null;
        }
    }

    /// <summary>
    /// Play resumes after the game-play panel's 3-2-1 countdown (src CountDown), as after the
    /// pause panel.
    /// </summary>
    public void StartCountDownTime()
    {
        GamePlayPanelController.getInstance().StartCountDown();
    }

    /// <summary>
    /// After a revive: the same countdown, then CountDownHandler tells the revive panel to set the
    /// hero running again.
    /// </summary>
    public void StartNewCountDown(bool isSuperRelive)
    {
        StartCountDownTime();
        StartCoroutine(WaitCountDown(isSuperRelive));
    }

    IEnumerator WaitCountDown(bool isSuperRelive)
    {
        // CountDown locks item use while it runs and frees it when it ends.
        while (!PlayerSession.getInstance().IsCanUseItem)
        {
            yield return null;
        }
        if (CountDownHandler != null)
        {
            CountDownHandler(isSuperRelive);
        }
    }
}
