/*
 * Runs a 7-day sign-in popup. Start binds each SignIn cell under signInItemParent to a config
 * SignInModel by position. It then marks cells as claimed, current or pending based on
 * PlayerInfo.SignInDays and IsSignIn. Claiming marks today's cell, records today's sign-in and the
 * sign-in achievement progress, saves the reward from today's SignInModel, and closes after half a
 * second. Closing hides the popup and its backdrop and sends the ShowCunZhangZhuFu notification to
 * the UI.
 */
using UnityEngine;
using System.Collections.Generic;

public class SignInPopupPanel : GameBasePanel
{    
    public Transform closeMenu;

    public Transform signInItemParent;

    public Transform getButton;

    //签到逻辑
    void Start()
    {
        //登录后获得签到信息具体信息看下面的 SetSignItemIdAndShowStr()方法
        UIEventListener.Get(getButton.gameObject).onClick += GetItemRewardHandler;
        UIEventListener.Get(closeMenu.gameObject).onClick += ClosePopupHandler;
        // Ids have to be assigned before OnShowSignItems, because it compares each cell's Id with
        // today's cycle position.
        SetSignItemIdAndShowStr();
        OnShowSignItems();
    }

    private void GetItemRewardHandler(GameObject go)
    {
		MusicManager.GetInstance ().PlayUIAudio (14024);
        if (PlayerSession.getInstance().PlayerInfo.IsSignIn == 0) {
            int allSignInDay = PlayerSession.getInstance().PlayerInfo.SignInDays;
            // Maps the running day count onto the 7-day cycle: SignInDays 9 gives (8 % 7) + 1 = 2,
            // which is the second child. This picks the cell by child position, so the children
            // must be in day order to agree with the Id used in ChangeSignItem.
            int index = (allSignInDay - 1) % 7 + 1;
            Transform itemTrans = signInItemParent.GetChild(index - 1);
            SignIn sIn = itemTrans.GetComponent<SignIn>();
            sIn.ShowHaveGetSprite();
            sIn.HideCheckSprite();
            PlayerSession.getInstance().SaveToDayHaveSignIn(1);
            AchievementController.getInstance().ChangeSignInDaysAchieve(1);

            // The reward is looked up by the cell's Id, which SetSignItemIdAndShowStr copied from
            // SignInModel.Day.
            SignInModel signModel = ConfigContext.GetInstance().GetSignInModelById(sIn.Id);
            BuyAndRechargeUtil.SaveSignInReward(signModel);
            // Invoke by name delays the close, so the claimed mark stays visible briefly.
            Invoke("ClosePopup", 0.5f);
        }
        else { 
            Alert.ShowSingle("you have been got it today!");
            Invoke("ClosePopup", 0.5f);
            
        }
    }

    private void ClosePopupHandler(GameObject go)
    {
		MusicManager.GetInstance ().PlayUIAudio (14024);
        ClosePopup();
    }

    private void ClosePopup()
    {
        PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.DutyMenuPanel);
        PanelController.getInstance().HideBlackBackGround();
        //是否显示村长祝福
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.ShowCunZhangZhuFu, null);
    }

    private void SetSignItemIdAndShowStr() {
        List<SignInModel> signIns = ConfigContext.GetInstance().GetAllSignInList();
        SignIn[] items = signInItemParent.GetComponentsInChildren<SignIn>();
        for (int i = 0; i < items.Length; i++)
        {
            // Cells and config entries are paired by index, so the config list needs at least as
            // many entries as there are cells.
            items[i].Id = signIns[i].Day;
            items[i].SetCountLabel(signIns[i].getPrizeItemCount()+"");
            ItemModel item = ConfigContext.GetInstance().GetItemById(signIns[i].getPrizeItemId());
            items[i].SetPrizeIcon(item.getIcon());
        }
    }

    private void OnShowSignItems()
    {
        if (PlayerSession.getInstance().PlayerInfo.IsSignIn == 0)
        {
            int allSignInDay = PlayerSession.getInstance().PlayerInfo.SignInDays;
            int todayId = (allSignInDay - 1) % 7 + 1;
            ChangeSignItem(todayId,1);
        }
        else {
            // The signed-in branch subtracts one day before applying the same cycle mapping.
            // SignInDays 8 gives 7, then (6 % 7) + 1 = 7, so type 2 marks every cell up to Id 7 as
            // claimed.
            int todayLastLoginDay = PlayerSession.getInstance().PlayerInfo.SignInDays - 1;
            int todayId = (todayLastLoginDay - 1) % 7 + 1;
            ChangeSignItem(todayId,2);
        }
    }

    /// <summary>
    /// Type 1 (not yet signed in) marks lower Ids as claimed, higher ones as blank, and todayId as
    /// selected. Type 2 (already signed in) marks every Id up to todayId as claimed and selects
    /// none. Any other type changes nothing.
    /// </summary>
    private void ChangeSignItem(int todayId,int type)
    {
        SignIn[] items = signInItemParent.GetComponentsInChildren<SignIn>();
		switch(type)
        {
            case 1:
                for (int i = 0; i < items.Length; i++)
                {
                    if (items[i].Id < todayId)
                    {
                        //已签到
                        items[i].HideCheckSprite();
                        items[i].ShowHaveGetSprite();
                    }
                    else if (items[i].Id > todayId)
                    {
                        //未签到
                        items[i].HideCheckSprite();
                        items[i].HideHaveGetSprite();
                    }
                    else {
                        //正在签到
                        items[i].ShowCheckSprite();
                        items[i].HideHaveGetSprite();
                    }
                }
                break;
            case 2:
                for (int i = 0; i < items.Length; i++)
                {
                    if (items[i].Id <= todayId)
                    {
                        //已签到
                        items[i].HideCheckSprite();
                        items[i].ShowHaveGetSprite();
                    }
                    else if (items[i].Id > todayId)
                    {
                        //未签到
                        items[i].HideCheckSprite();
                        items[i].HideHaveGetSprite();
                    }
                }
                break;
			default:break;
        }
    }
}
