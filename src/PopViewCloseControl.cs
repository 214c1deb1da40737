/*
 * Central switch for the main menu's popups. ShowPop and ShowLiBao first call CloseAllPop, then
 * activate one panel and one mask through ShowMask, and most ShowPop choices also rebind that
 * panel's close button. CloseAllPop deactivates every panel, mask and close button it lists and
 * clears PlayerSession.IsShowMask. The close handlers chain screens: the start screen click calls
 * MainMenuPanel.ShowNoticePanel, the notice close calls ShowSignPanel, and the sign-in close calls
 * ShowCunZhangZhuFu. The settings view can also open over the start screen with its own mask and
 * close handler. Awake registers the instance for GetInstance.
 */
using UnityEngine;


public class PopViewCloseControl : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so GetInstance returns null before that.
    /// </summary>
    private static PopViewCloseControl instance = null;

    public GameObject topPop;
    public GameObject challenge;
    public GameObject rankAndRedenvelops;
    public GameObject signPop;
    public GameObject superMaket;
    public GameObject unClockRole;
    public GameObject clickStartGame;

    //独立面板 
    public GameObject setting;
    public GameObject update;
    public GameObject activityLevel;
    public GameObject playerInfo;
    public GameObject alertNiCheng;
    public GameObject gongGao;
    public GameObject rechargeTips;
    public GameObject customParameters;
    public GameObject prize360LoginPop;
    public GameObject showHeroUnlockSuccess;
    public GameObject showFinishTitleSuccess;
    public GameObject weiChatSharePop;



    //活动关卡

    public GameObject cunZhangZhuFu;//村长助福面板
    /// <summary>
    /// These panels and cunZhangZhuFu are shown one at a time by ShowLiBao over the transparent
    /// mask, and CloseAllPop hides all of them.
    /// </summary>
    public GameObject myyDaLiBao;
    public GameObject xinShouDaLiBao;
    public GameObject yyClothesLiBao;
    public GameObject teShuYouHuiLiBao;
    public GameObject cunZhangXinFaMing;
    public GameObject cunZhangLiWu;
    

    public GameObject closeSignButton;
    public GameObject backButton;
    public GameObject closeUnClockButton;
    public GameObject closeSettingButton;
    public GameObject closeGongGaoButton;
    public GameObject GongGaoButton;



    /// <summary>
    /// ShowMask turns on the first three masks. The fourth is used only by the settings view opened
    /// from the start screen. CloseAllPop turns all four off.
    /// </summary>
    public GameObject mask_Opaque;
    public GameObject mask_TransParents;
    public GameObject mask_LoadingPic;
    public GameObject mask_TransParentsForSetting39;



    public GameObject clickStart;
    public GameObject settingButton;
    public GameObject settingButtonForIOS;

    public ButtonSelect settingButtonSelect;
    public ButtonSelect challengeButtonSelect;

    public UILabel niChengLabel;

    /// <summary>
    /// Red point markers. ShowPop only switches them on when their condition holds, while the
    /// public setters below can switch them either way.
    /// </summary>
    public GameObject luckDrawRedPoint;
    public GameObject everydayRedPoint;
    public GameObject redBagRedPoint;
    public GameObject chengYuRedPoint;

    /// <summary>
    /// While either panel reports isNowOpenGoldBox, AddCloseButtonHandLer ignores clicks. Either
    /// field may be null, which skips its check.
    /// </summary>
    public GoldBoxPanel goldBoxPanel;
    public GoldBoxPanel goldBoxPanelEveryDuty;

    public GameObject model3D;


    /// <summary>
    /// Close buttons that ShowPop binds to a close handler each time their panel opens.
    /// </summary>
    public GameObject challengeCloseButton;
    public GameObject gongGaoCloseButton;
    public GameObject playerInfoCloseButton;
    public GameObject rankCloseButton;
    public GameObject settingCloseButton;
    public GameObject signCloseButton;
    public GameObject unclockCloseButton;
    public GameObject activityLevelCloseButton;
    public GameObject upgradeCloseButton;
    public GameObject superMaketCloseButton;
    public GameObject customParameterCloseButton;

    public static PopViewCloseControl GetInstance()
    {
        return instance;

    }
    public void ShowCustomParameters()
    {
        // The panel is toggled only when the session's custom list has entries; an empty list only
        // logs. Unlike ShowPop, this neither closes other panels nor shows a mask.
        if (PlayerSession.getInstance().GetCustomList().Count > 0)
        {
            if (customParameters.activeSelf)
            {
                customParameters.SetActive(false);
            }
            else
            {
                customParameters.SetActive(true);
            }   
        }
        else
        {
            Debug.Log("is null");
        }
    }

    public void UpdateNiCheng()
    {
        // Hides the name change popup and copies the session's current player name into the menu
        // label.
        alertNiCheng.SetActive(false);
        niChengLabel.text =  PlayerSession.getInstance().PlayerInfo.PlayerName.ToString();
    }
    void Awake()
    {



        instance = this;

        // ShowStartGameSetting works as a one-shot flag. When it is set, the start screen is shown
        // on wake, and the flag is then cleared so the next wake skips it.
        if (PlayerSession.getInstance().ShowStartGameSetting)
        {
            ShowPop(MenuPopEnum.ClickStartGame);
            PlayerSession.getInstance().ShowStartGameSetting =false;
        }
    }

    public void ShowRechargeTips(RechargeModel rechargeModel)
    {
        // The tips panel is activated before UpdateUI fills it, and a visible 3D model is hidden.
        // In this class only Show3Dmodel(true) turns the model back on, since CloseAllPop leaves
        // it alone.
        rechargeTips.SetActive(true);
        if (model3D.activeSelf)
        {
            Show3Dmodel(false);
        }
        rechargeTips.GetComponent<RechargeUI>().UpdateUI(rechargeModel);
    }
    public void Show3Dmodel(bool flag)
    {
        model3D.SetActive(flag);
    }
    /// <summary>
    /// Opens one menu panel by enum value; values without a case fall to default after everything
    /// has already been closed.
    /// </summary>
    public void ShowPop(MenuPopEnum pop)
    {
        // Every choice starts from the same state: all listed panels, masks and close buttons off
        // and IsShowMask false.
        CloseAllPop();
        switch (pop)
        {
            case MenuPopEnum.CustomParaters:
                customParameters.SetActive(true);
                ShowMask(MaskEnum.Mask_Opaque);
                // The handler is removed before it is added, so repeated opens keep a single
                // handler and one click calls the close handler once.
                UIEventListener.Get(customParameterCloseButton).onClick -= AddCloseButtonHandLer;
                UIEventListener.Get(customParameterCloseButton).onClick += AddCloseButtonHandLer;
                break;
            case MenuPopEnum.Challenge:
                challenge.SetActive(true);
                ShowMask(MaskEnum.Mask_Opaque);
                UIEventListener.Get(challengeCloseButton).onClick -= AddCloseButtonHandLer;
                UIEventListener.Get(challengeCloseButton).onClick += AddCloseButtonHandLer;
                // These red points are only switched on here, so one lit earlier stays lit until
                // some other caller clears it.
                if (PlayerSession.getInstance().TipEverydayDutyTimes > 0)
                {
                    EverydutyRedPoint(true);
                }
                if (PlayerSession.getInstance().TipRedBagTimes > 0)
                {
                    RedBagRedPoint(true);
                }
                if (PlayerSession.getInstance().IsFinishGreetingCollection())
                {
                    ChengYuRedPoint(true);
                }
                break;
            case MenuPopEnum.ExplainTips:
                ShowCloseButton(CloseButtonEnum.CloseExplainTipsButton);
                break;
            case MenuPopEnum.RankAndRedenvelops:


                rankAndRedenvelops.SetActive(true);
                ShowMask(MaskEnum.Mask_Opaque);
                UIEventListener.Get(rankCloseButton).onClick -= AddCloseButtonHandLer;
                UIEventListener.Get(rankCloseButton).onClick += AddCloseButtonHandLer;
                break;

            case MenuPopEnum.SignPop:

                // The sign panel uses the transparent mask, and its close button leads to
                // AddCloseSignInButtonHandLer, which continues the panel chain.
                signPop.SetActive(true);
                ShowMask(MaskEnum.Mask_TransParents);
                UIEventListener.Get(signCloseButton).onClick -= AddCloseSignInButtonHandLer;
                UIEventListener.Get(signCloseButton).onClick += AddCloseSignInButtonHandLer;
                break;

            case MenuPopEnum.SuperMaket:

                superMaket.SetActive(true);
                // Lit while IsFinishFreeLuckDrawEveryDay is below TipLuckDrawTimes. For example, 0
                // against 1 lights it, while 1 against 1 does not.
                if (PlayerSession.getInstance().PlayerInfo.IsFinishFreeLuckDrawEveryDay < PlayerSession.getInstance().TipLuckDrawTimes)
                {
                    LuckDrawRedPoint(true);
                }   
                ShowMask(MaskEnum.Mask_Opaque);
                UIEventListener.Get(superMaketCloseButton).onClick -= AddCloseButtonHandLer;
                UIEventListener.Get(superMaketCloseButton).onClick += AddCloseButtonHandLer;
                break;
            case MenuPopEnum.UnClockRole:

                unClockRole.SetActive(true);
                ShowMask(MaskEnum.Mask_TransParents);
                UIEventListener.Get(unclockCloseButton).onClick -= AddCloseButtonHandLer;
                UIEventListener.Get(unclockCloseButton).onClick += AddCloseButtonHandLer;
                break;

            case MenuPopEnum.ClickStartGame:
                
                // The start screen sets IsStartGameClickPop, swaps in the non-iOS settings button,
                // switches to the loading music and mutes sources. ShowCloseButton(ClickStart)
                // then adds the loading picture mask and the start click handler, and
                // AddStartGameClickButtonHandler undoes the flag and the audio changes.
                clickStartGame.SetActive(true);
                PlayerSession.getInstance().IsStartGameClickPop = true;
                settingButtonForIOS.SetActive(false);
                settingButton.SetActive(true);
                UIEventListener.Get(settingButton).onClick -= AddSettingButtonHandLer;
                UIEventListener.Get(settingButton).onClick += AddSettingButtonHandLer;
                MusicManager.GetInstance().ChangeBGMusic(BGMType.LoadingBGM);
                MusicManager.GetInstance().MuteAudioSource(true);
                ShowCloseButton(CloseButtonEnum.ClickStart);
                break;

            

            case MenuPopEnum.Setting:

                setting.SetActive(true);
                ShowMask(MaskEnum.Mask_TransParents);
                UIEventListener.Get(settingCloseButton).onClick -= AddCloseButtonHandLer;
                UIEventListener.Get(settingCloseButton).onClick += AddCloseButtonHandLer;
                break;

            case MenuPopEnum.GongGao:

                // The notice panel gets its mask and close bindings from ShowCloseButton instead
                // of from this switch.
                gongGao.SetActive(true);
                ShowCloseButton(CloseButtonEnum.CloseGongGaoButton);
                break;
            case MenuPopEnum.Update:

                update.SetActive(true);
                ShowMask(MaskEnum.Mask_Opaque);
                UIEventListener.Get(upgradeCloseButton).onClick -= AddCloseButtonHandLer;
                UIEventListener.Get(upgradeCloseButton).onClick += AddCloseButtonHandLer;
                break;
            case MenuPopEnum.ActivityLevel:
                activityLevel.SetActive(true);
                ShowMask(MaskEnum.Mask_Opaque);
                UIEventListener.Get(activityLevelCloseButton).onClick -= AddCloseButtonHandLer;
                UIEventListener.Get(activityLevelCloseButton).onClick += AddCloseButtonHandLer;
                break;

            case MenuPopEnum.PlayerInfo:
                playerInfo.SetActive(true);
                ShowMask(MaskEnum.Mask_Opaque);
                UIEventListener.Get(playerInfoCloseButton).onClick -= AddCloseButtonHandLer;
                UIEventListener.Get(playerInfoCloseButton).onClick += AddCloseButtonHandLer;
                break;
            // The last four choices show a panel with the transparent mask but bind no close
            // button here.
            case MenuPopEnum.Prize360LoginPop:
                prize360LoginPop.SetActive(true);
                ShowMask(MaskEnum.Mask_TransParents);
                break;

            case MenuPopEnum.ShowHeroUnlcokSuccess:
                showHeroUnlockSuccess.SetActive(true);
                ShowMask(MaskEnum.Mask_TransParents);
                break;
            case MenuPopEnum.ShowFinishTitleSuccess:
                showFinishTitleSuccess.SetActive(true);
                ShowMask(MaskEnum.Mask_TransParents);
                break;
            case MenuPopEnum.WeiChatSharePrizePop:
                weiChatSharePop.SetActive(true);
                ShowMask(MaskEnum.Mask_TransParents);
                break;

            default:
                break;
        }

    }

    /// <summary>
    /// Shows a close control with its mask and subscribes the matching close handler. Values
    /// without a case fall to default and change nothing.
    /// </summary>
    public void ShowCloseButton(CloseButtonEnum cb)
    {
        switch (cb)
        {


            case CloseButtonEnum.CloseButton:
                topPop.SetActive(true);
                backButton.SetActive(true);
                ShowMask(MaskEnum.Mask_Opaque);
                UIEventListener.Get(backButton).onClick += AddCloseButtonHandLer;
                break;
            case CloseButtonEnum.CloseSignButton:
                ShowMask(MaskEnum.Mask_TransParents);
                closeSignButton.SetActive(true);
                UIEventListener.Get(closeSignButton).onClick += AddCloseSignInButtonHandLer;
                break;
            case CloseButtonEnum.CloseUnClockButton:
                ShowMask(MaskEnum.Mask_TransParents);
                closeUnClockButton.SetActive(true);
                UIEventListener.Get(closeUnClockButton).onClick += AddCloseButtonHandLer;
                break;

            case CloseButtonEnum.ClickStart:
                ShowMask(MaskEnum.Mask_LoadingPic);
                UIEventListener.Get(clickStart).onClick += AddStartGameClickButtonHandler;
                break;

            case CloseButtonEnum.CloseSettingButton:
                ShowMask(MaskEnum.Mask_TransParents);
                closeSettingButton.SetActive(true);
                UIEventListener.Get(closeSettingButton).onClick += AddCloseButtonHandLer;
                break;

            // Both the notice close button and GongGaoButton lead to AddCloseNoticeButtonHandLer,
            // which moves on to the sign panel.
            case CloseButtonEnum.CloseGongGaoButton:
                ShowMask(MaskEnum.Mask_TransParents);
                GongGaoButton.SetActive(true);
                UIEventListener.Get(gongGaoCloseButton).onClick += AddCloseNoticeButtonHandLer;
                UIEventListener.Get(GongGaoButton).onClick += AddCloseNoticeButtonHandLer;
                break;

            default:
                break;
        }
    }
    /// <summary>
    /// Each mask also sets PlayerSession.IsShowMask, and in this class CloseAllPop is what clears
    /// it. Values without a case change nothing.
    /// </summary>
    public void ShowMask(MaskEnum me)
    {
        switch (me)
        {
            case MaskEnum.Mask_Opaque:
                mask_Opaque.SetActive(true);
                PlayerSession.getInstance().IsShowMask = true;
                break;

            case MaskEnum.Mask_TransParents:
                mask_TransParents.SetActive(true);
                PlayerSession.getInstance().IsShowMask = true;
                break;
            case MaskEnum.Mask_LoadingPic:
                mask_LoadingPic.SetActive(true);
                PlayerSession.getInstance().IsShowMask = true;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Opens settings over the start screen without calling CloseAllPop. It uses its own mask and
    /// close handler, so closing it hides just the button, mask and panel set here while the start
    /// screen stays up.
    /// </summary>
    public void AddSettingButtonHandLer(GameObject go)
    {

        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        mask_TransParentsForSetting39.SetActive(true);
        setting.SetActive(true);
        closeSettingButton.SetActive(true);
        UIEventListener.Get(closeSettingButton).onClick -= AddCloseSettingClickButtonHandler;
        UIEventListener.Get(closeSettingButton).onClick += AddCloseSettingClickButtonHandler;
        settingButtonSelect.ChangeButton(0);

    }

    public void LuckDrawRedPoint(bool flag)
    {
        luckDrawRedPoint.SetActive(flag);
    }

    public void EverydutyRedPoint(bool flag)
    {
        everydayRedPoint.SetActive(flag);
    }

    public void RedBagRedPoint(bool flag)
    {
        redBagRedPoint.SetActive(flag);
    }

    public void ChengYuRedPoint(bool flag)
    {
        chengYuRedPoint.SetActive(flag);
    }
    
    /// <summary>
    /// CloseAllPop runs first, and that is also where the menu guide may appear because the sign
    /// pop was open. The next panel in the chain is then shown only if MainMenuPanel.main exists.
    /// </summary>
    public void AddCloseSignInButtonHandLer(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        CloseAllPop();
        if (MainMenuPanel.main != null)
        {
            MainMenuPanel.main.ShowCunZhangZhuFu();
        }
    }

    public void AddCloseNoticeButtonHandLer(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        CloseAllPop();
        if (MainMenuPanel.main != null)
        {
            MainMenuPanel.main.ShowSignPanel();
        }
    }

    /// <summary>
    /// Shared close handler for most panels opened by ShowPop.
    /// </summary>
    public void AddCloseButtonHandLer(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        // Closing is refused while a gold box is opening. The click sound still plays because it
        // comes before these checks.
        if (goldBoxPanel != null && goldBoxPanel.isNowOpenGoldBox)
        {
            return;
        }

        if (goldBoxPanelEveryDuty != null && goldBoxPanelEveryDuty.isNowOpenGoldBox) {
            return;
        }
        CloseAllPop();
       
        // While IsFinishGuide is 0, the menu guide is shown again after panels are closed this
        // way.
        if (PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 0)
        {
            MainMenuGuide.GetInstance().ShowMenuGuide();
        }
    }

    public void AddStartGameClickButtonHandler(GameObject go)
    {
        // Clears the flag set by ShowPop(ClickStartGame), then restores the home music and unmutes
        // before the start screen closes and the notice panel follows.
        PlayerSession.getInstance().IsStartGameClickPop = false;

        MusicManager.GetInstance().ChangeBGMusic(BGMType.HomeBGM);
        MusicManager.GetInstance().MuteAudioSource(false);


        CloseAllPop();






        if (MainMenuPanel.main != null)
        {
            MainMenuPanel.main.ShowNoticePanel();
        }
        
        

    }
    /// <summary>
    /// Undoes only AddSettingButtonHandLer, hiding the settings close button, its dedicated mask
    /// and the settings panel.
    /// </summary>
    public void AddCloseSettingClickButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        closeSettingButton.SetActive(false);
        mask_TransParentsForSetting39.SetActive(false);
        setting.SetActive(false);
    }

    public void CloseAllPop()
    {


        // IsShowMask is cleared together with all four masks. Everything listed below is hidden,
        // while model3D and the two settings buttons keep their state.
        PlayerSession.getInstance().IsShowMask = false;
        mask_Opaque.SetActive(false);
        mask_TransParents.SetActive(false);
        mask_LoadingPic.SetActive(false);
        mask_TransParentsForSetting39.SetActive(false);

        closeSignButton.SetActive(false);
        closeUnClockButton.SetActive(false);
        closeSettingButton.SetActive(false);
        closeGongGaoButton.SetActive(false);
        GongGaoButton.SetActive(false);

        topPop.SetActive(false);
        challenge.SetActive(false);
        rankAndRedenvelops.SetActive(false);
        prize360LoginPop.SetActive(false);
        showHeroUnlockSuccess.SetActive(false);
        showFinishTitleSuccess.SetActive(false);
        weiChatSharePop.SetActive(false);
        // The sign pop's state is read before it is hidden just below. If it was open and
        // IsFinishGuide is 0, the menu guide is shown, and checking after SetActive(false) would
        // never see it open.
        if (signPop.activeSelf && PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 0)
        {
            MainMenuGuide.GetInstance().ShowMenuGuide();
        }
        signPop.SetActive(false);
        superMaket.SetActive(false);
        unClockRole.SetActive(false);
        clickStartGame.SetActive(false);

        setting.SetActive(false);
        gongGao.SetActive(false);
        update.SetActive(false);
        activityLevel.SetActive(false);
        playerInfo.SetActive(false);


        myyDaLiBao.SetActive(false);
        xinShouDaLiBao.SetActive(false);
        cunZhangZhuFu.SetActive(false);
        yyClothesLiBao.SetActive(false);
        teShuYouHuiLiBao.SetActive(false);
        cunZhangLiWu.SetActive(false);
        cunZhangXinFaMing.SetActive(false);
        customParameters.SetActive(false);
        rechargeTips.SetActive(false);
     
    }








    //点击图标弹出活动关卡醒目内容

    public void ShowLiBao(LiBaoZhuFuEnum libao)
    {
        
        // Follows the ShowPop pattern: close everything, then show one of these panels over the
        // transparent mask.
        CloseAllPop();
        
        switch (libao)
        {
            case LiBaoZhuFuEnum.CunZhangZhuFu:
                ShowMask(MaskEnum.Mask_TransParents);
                cunZhangZhuFu.SetActive(true);
                break;
            case LiBaoZhuFuEnum.MYYDaLiBao:
                ShowMask(MaskEnum.Mask_TransParents);
                myyDaLiBao.SetActive(true);
                break;
            case LiBaoZhuFuEnum.XinShouLiBao:
                ShowMask(MaskEnum.Mask_TransParents);
                xinShouDaLiBao.SetActive(true);
                break;
            case LiBaoZhuFuEnum.XYYNewYearClothes:
                ShowMask(MaskEnum.Mask_TransParents);
                yyClothesLiBao.SetActive(true);

                break;
            case LiBaoZhuFuEnum.TeShuYouHuiLiBao:
                ShowMask(MaskEnum.Mask_TransParents);
                teShuYouHuiLiBao.SetActive(true);
                break;
            case LiBaoZhuFuEnum.CunZhangLiWu:
                ShowMask(MaskEnum.Mask_TransParents);
                cunZhangLiWu.SetActive(true);
                break;
            case LiBaoZhuFuEnum.CunZhangXinFaMing:
                ShowMask(MaskEnum.Mask_TransParents);
                cunZhangXinFaMing.SetActive(true);
                break;

            default:
                break;




        }

    }

    /// <summary>
    /// Every listed value calls CloseAllPop, which hides all panels and not just the one named.
    /// Values without a case do nothing.
    /// </summary>
    public void CloseLiBao(LiBaoZhuFuEnum libao)
    {
        switch (libao)
        {
            case LiBaoZhuFuEnum.CunZhangZhuFu:
                CloseAllPop();
                break;
            case LiBaoZhuFuEnum.MYYDaLiBao:
                CloseAllPop();
                break;
            case LiBaoZhuFuEnum.XinShouLiBao:
                CloseAllPop();
                break;
            case LiBaoZhuFuEnum.XYYNewYearClothes:
                CloseAllPop();
                break;
            case LiBaoZhuFuEnum.TeShuYouHuiLiBao:
                CloseAllPop();
                break;
            case LiBaoZhuFuEnum.CunZhangLiWu:
                CloseAllPop();
                break;
            case LiBaoZhuFuEnum.CunZhangXinFaMing:
                CloseAllPop();
                break;

            default:
                break;




        }

    }


}
