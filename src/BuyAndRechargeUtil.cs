/*
 * Handles purchases, recharges and clothes unlocks by spending owned items when the balance is
 * enough, or otherwise choosing a recharge model and either showing a recharge tip popup or
 * starting an SMS purchase through AndroidSDKManager. The SDK later calls one of the success or
 * fail methods here, passing back the id given at request time; those callbacks grant items or
 * unlock clothes, upload a recharge record with a Unix-style timestamp, call LogOut and send
 * DataEye analytics. Flows that finish later are linked through static delegates: a caller stores
 * a callback before the SDK request, and the matching success or fail method invokes it once and
 * sets it to null. All state lives in these static fields and in the PlayerSession and
 * ConfigContext singletons, so only one pending flow of each kind can be tracked at a time.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuyAndRechargeUtil  {
    /// <summary>
    /// Close callback stored by UnlockClothes; SaveUnlockHeroClothes and SMSUnlockHeroFail invoke
    /// it with the clothes id and then clear it, so each stored callback runs at most once.
    /// </summary>
    public delegate void DoClosePopFuc(int id);
    public static DoClosePopFuc myDoClosePopFuc = null;
    /// <summary>
    /// Follow-up stored by UnlockClothes and Buy before a recharge; RechargeSuccess fires it once
    /// and clears it, while RechargeFail and ResetDelegate clear it without firing.
    /// </summary>
    public  delegate void DoSMSSuccessOnceAgainPopFuc();
    public static DoSMSSuccessOnceAgainPopFuc myDoSMSSuccessOnceAgainPopFuc;
    public enum ItemSaleType{
        Gold=0,
        Diamond=1,
        RMB=2,
        SMS=3
    }
    public enum RechargeType{
        RMB=0,
        SMS=1
    }
    /// <summary>
    /// Adds one unit of daily-quest progress for the purchased shop type; Mix and any type without
    /// a case add no progress.
    /// </summary>
    public static void SaveBuyItemAchieve(ShopModel tm)
    {
       switch(tm.Type)
        {
            case ShopTypeEnum.Mix:
                break;
            case ShopTypeEnum.Wing:
                 DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType,DailyQuestType.ItemBuyType_FeiXingQi,1);
                break;
            case ShopTypeEnum.Manget:
                 DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType,DailyQuestType.ItemBuyType_XiChenQi,1);
                break;
            case ShopTypeEnum.Shield:
                 DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType,DailyQuestType.ItemBuyType_HuDun,1);
                break;
            case ShopTypeEnum.DoubleGoldCoin:
                 DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType,DailyQuestType.ItemBuyType_ShuangBeiXingXing,1);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Picks the payment route for a recharge model: SMS through the SDK, or the recharge tip
    /// popup. A true isStore goes straight to SMS, and a false one can be switched by
    /// configuration.
    /// </summary>
    public static void Recharge(RechargeModel rm,bool isStore)
    {
        if(isStore)
        {
        }
        else 
        {
            // Only the custom entry with id 49001 is consulted: condition1 equal to 1 keeps the
            // popup route, and any other value switches to SMS. The loop does not break, so with
            // duplicate entries the last one decides. With a null list or no such entry, isStore
            // stays false.
            if(PlayerSession.getInstance().GetCustomList()!=null)
            {
                List<CustomModel> list=PlayerSession.getInstance().GetCustomList();
                for(int i=0;i<list.Count;i++)
                {
                    if(list[i].getId()==49001)
                    {
                        if(list[i].getCondiction1()==1)
                        {
                            isStore=false;
                        }
                        else
                        {
                            isStore=true;
                        }
                    }
                }
            }
            
        }
        // The SDK gets rm.Id as the id to pass back, which RechargeSuccess and RechargeFail use to
        // look the model up again.
        if(isStore==true)
        {
            AndroidSDKManager.GetInstance().SMSBuyItems(rm.SMSNum.ToString(),  RechargeSuccess, RechargeFail,rm.Id);
        }
        else
        {
            // Each popup controller is checked on its own, so when both exist, both show the tip.
            if(PopViewCloseControl.GetInstance()!=null)
            {
                PopViewCloseControl.GetInstance().ShowRechargeTips(rm);
            }
            if(PopViewGamePlayControl.getInstance()!=null)
            {
                PopViewGamePlayControl.getInstance().ShowRechargeTips(rm);
            }
        }
    }
    /// <summary>
    /// SDK success callback for a recharge: records statistics, grants rm.ItemNum of rm.ItemId,
    /// shows alert 12007, uploads the record with status 1, and then runs any pending follow-up.
    /// </summary>
    public static  void RechargeSuccess(int id)
    {
        DataEyeEvent.GetInstance().RechargeStatistics(id);
        // A positive IsDuanDaiBuyItem means a countdown in the gameplay popup was paused for this
        // purchase; it is restarted and the flag reset to 0, both here and in RechargeFail.
        if(PlayerSession.getInstance().IsDuanDaiBuyItem>0)
        {
            PopViewGamePlayControl.getInstance().StartCountDownTime();
            PlayerSession.getInstance().IsDuanDaiBuyItem=0;
        }
        RechargeModel rm=ConfigContext.GetInstance().GetRechargeById(id);
        SaveItem(rm.ItemId,rm.ItemNum);
        AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12007);
        Alert.ShowSingle(am.getText(), am.getTime());
        if (MainMenuPanel.main != null)
        {
            MainMenuPanel.main.OnShowTotalWealth();
        }
        // The uploaded type is the model's SMS number, and the status argument 1 marks success
        // (RechargeFail sends 0).
        string uploadTimes=ConvertDateTimeInt(System.DateTime.Now).ToString();
        int type= rm.SMSNum;
        LoadingController.Instance.UpLoadRecharge(type,uploadTimes,1);
        LoadingController.Instance.LogOut();
        // Clearing the follow-up after invoking it keeps a later, unrelated recharge success from
        // repeating it.
        if(myDoSMSSuccessOnceAgainPopFuc!=null)
        {
            myDoSMSSuccessOnceAgainPopFuc();
            myDoSMSSuccessOnceAgainPopFuc=null;
        }
    }
    /// <summary>
    /// Drops a pending follow-up, so a later RechargeSuccess does not fire it.
    /// </summary>
    public static void ResetDelegate()
    {
        myDoSMSSuccessOnceAgainPopFuc=null;
    }
    /// <summary>
    /// SDK failure callback: clears the follow-up first so it never fires, resets the purchase
    /// flags, shows alert 12008 and uploads the record with status 0. The model is fetched only for
    /// its SMS number.
    /// </summary>
    public static  void RechargeFail(int id)
    {
        myDoSMSSuccessOnceAgainPopFuc=null;
        if(PlayerSession.getInstance().IsDuanDaiBuyItem>0)
        {
            PopViewGamePlayControl.getInstance().StartCountDownTime();
            PlayerSession.getInstance().IsDuanDaiBuyItem=0;
        }
        if(PlayerSession.getInstance().isBuyItem)
        {
            PlayerSession.getInstance().isBuyItem=false;
        }
        RechargeModel rm=ConfigContext.GetInstance().GetRechargeById(id);
        AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12008);
        Alert.ShowSingle(am.getText(), am.getTime());
        string uploadTimes=ConvertDateTimeInt(System.DateTime.Now).ToString();
        int type= rm.SMSNum;
        LoadingController.Instance.UpLoadRecharge(type,uploadTimes,0);
        LoadingController.Instance.LogOut();
    }
    /// <summary>
    /// Returns whole seconds from the 1970-01-01 epoch, as converted by the current time zone, to
    /// the given time, truncated to int. For example, a time 90.7 seconds after that start returns
    /// 90.
    /// </summary>
    public static int ConvertDateTimeInt(System.DateTime time)
    {
        System.DateTime startTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        return (int)(time - startTime).TotalSeconds;
    }

    /// <summary>
    /// Adds the sign-in prize count of its item and refreshes the main menu wealth display when the
    /// menu exists.
    /// </summary>
    public static void SaveSignInReward(SignInModel model)
    {
        int itemId=model.getPrizeItemId();
        int count=model.getPrizeItemCount();
        SaveItem(itemId,count);
        if(MainMenuPanel.main!=null)
        {
            MainMenuPanel.main.OnShowTotalWealth();
        }
    }
    /// <summary>
    /// The count is a signed delta passed to PlayerSession.SaveItemCount; callers pass a negative
    /// value to spend, as in SaveItem(id, -price), and the main menu wealth display is then
    /// refreshed.
    /// </summary>
    public  static void SaveItem(int itemId,int cost)
    {
        PlayerSession.getInstance().SaveItemCount(itemId,cost);
        if(MainMenuPanel.main!=null)
        {
            MainMenuPanel.main.OnShowTotalWealth();
        }
    }
    /// <summary>
    /// Unlocks a clothes model by paying its cost from owned items, or starts an SMS or recharge
    /// purchase when the player cannot pay. The cost string is either "itemId,count" or several
    /// such pairs joined by ';'. Both callbacks replace any earlier ones before anything else
    /// happens.
    /// </summary>
    public static void UnlockClothes(int clothesId,DoClosePopFuc function,DoSMSSuccessOnceAgainPopFuc onceAgain)
    {
        myDoClosePopFuc=null;
        myDoClosePopFuc=function;
        myDoSMSSuccessOnceAgainPopFuc=null;
        myDoSMSSuccessOnceAgainPopFuc=onceAgain;
        ClothesModel cm=ConfigContext.GetInstance().GetClothesModelById(clothesId);
        string unlocktype=cm.getUnlockCostStr();
        int needDiamondCount=0;
        // IndexOf returns 0 when the separator is the first character, so the check requires
        // something before it. A string with neither separator skips both branches, and
        // needDiamondCount stays 0.
        if(unlocktype.IndexOf(';')>0)
        {
            string[] types=unlocktype.Split(';');
            for(int i=0;i<types.Length;i++)
            {
                // Each option is a pair parsed as itemId and count; a missing count or a
                // non-numeric field makes int.Parse or the index throw.
                string [] itemArray=types[i].Split(',');
                int itemId=int.Parse(itemArray[0]);
                int itemCount=int.Parse(itemArray[1]);
                ItemModel im=PlayerSession.getInstance().GetItemModelById(itemId);
                int itemModelCount=im.getCount();
                // The first affordable option is spent and the method returns, so later options
                // are never charged.
                if(itemModelCount>=itemCount)
                {
                    //消耗道具或金币
                    SaveItem(itemId,-itemCount);
                    SaveUnlockHeroClothes(cm);
                    if(MainMenuPanel.main!=null)
                    {
                        MainMenuPanel.main.OnShowTotalWealth();
                    }
                    LoadingController.Instance.LogOut();
                    if(myDoClosePopFuc!=null)
                    {
                        myDoClosePopFuc(clothesId);
                        myDoClosePopFuc=null;
                    }
                    // The owner is compared with each of six hero ids, and each match sends the
                    // unlock analytics with the DaoJu condition.
                    if(cm.getClotheOwner()==MyParameter.xyyHeroId)
                    {
                        DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XYY,UnlockConditionEnum.DaoJu);
                        DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XYY);
                    }
                    if(cm.getClotheOwner()==MyParameter.myyHeroId)
                    {
                        DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.MYY,UnlockConditionEnum.DaoJu);
                        DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.MYY);
                    }
                    if(cm.getClotheOwner()==MyParameter.xhhHeroId)
                    {
                        DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XHH,UnlockConditionEnum.DaoJu);
                        DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XHH);
                    }
                    if(cm.getClotheOwner()==MyParameter.lyyHeroId)
                    {
                        DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.LYY,UnlockConditionEnum.DaoJu);
                        DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.LYY);
                    }
                    if(cm.getClotheOwner()==MyParameter.fyyHeroId)
                    {
                        DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.FYY,UnlockConditionEnum.DaoJu);
                        DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.FYY);
                    }
                    if(cm.getClotheOwner()==MyParameter.xxxHeroId)
                    {
                        DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XXX,UnlockConditionEnum.DaoJu);
                        DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XXX);
                    }
                    return;
                }
                else
                {
                    // Only a gold or diamond option records a shortfall, and a later such option
                    // overwrites an earlier one. Example: options 100 gold and 10 diamonds with 40
                    // gold and 3 diamonds owned give 60, then 7, so 7 is kept.
                    if(itemId==PlayerSession.getInstance().DiamondItemId || itemId==PlayerSession.getInstance().GoldCoinItemId)
                    {
                        needDiamondCount=itemCount-itemModelCount;
                    }
                }
            }
        }
        else if(unlocktype.IndexOf(',')>0)
        {
            // A single "itemId,count" cost follows the same pay-or-record-shortfall steps as one
            // option of the list above.
            string[] types=unlocktype.Split(',');
            int itemId=int.Parse(types[0]);
            int itemCount=int.Parse(types[1]);
            ItemModel im=PlayerSession.getInstance().GetItemModelById(itemId);
            int itemModelCount=im.getCount();
            if(itemModelCount>=itemCount)
            {
                //消耗道具或金币
                SaveItem(itemId,-itemCount);
                SaveUnlockHeroClothes(cm);
                if(MainMenuPanel.main!=null)
                {
                    MainMenuPanel.main.OnShowTotalWealth();
                }
                LoadingController.Instance.LogOut();
                if(myDoClosePopFuc!=null)
                {
                    myDoClosePopFuc(clothesId);
                    myDoClosePopFuc=null;
                }
                if(cm.getClotheOwner()==MyParameter.xyyHeroId)
                {
                    DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XYY,UnlockConditionEnum.DaoJu);
                    DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XYY);
                }
                if(cm.getClotheOwner()==MyParameter.myyHeroId)
                {
                    DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.MYY,UnlockConditionEnum.DaoJu);
                    DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.MYY);
                }
                if(cm.getClotheOwner()==MyParameter.xhhHeroId)
                {
                    DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XHH,UnlockConditionEnum.DaoJu);
                    DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XHH);
                }
                if(cm.getClotheOwner()==MyParameter.lyyHeroId)
                {
                    DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.LYY,UnlockConditionEnum.DaoJu);
                    DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.LYY);
                }
                if(cm.getClotheOwner()==MyParameter.fyyHeroId)
                {
                    DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.FYY,UnlockConditionEnum.DaoJu);
                    DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.FYY);
                }
                if(cm.getClotheOwner()==MyParameter.xxxHeroId)
                {
                    DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XXX,UnlockConditionEnum.DaoJu);
                    DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XXX);
                }
                return;
            }   
            else
            {
                if(itemId==PlayerSession.getInstance().DiamondItemId || itemId==PlayerSession.getInstance().GoldCoinItemId)
                {
                    needDiamondCount=itemCount-itemModelCount;
                }
            }
        }
        // When the cost cannot be paid, the unlock SMS id chooses the route: any value outside 0
        // to 3 is an SMS code sent to the SDK with clothesId as the id passed back.
        if(cm.getUnLockSMSId()!=0 && cm.getUnLockSMSId()!=1 && cm.getUnLockSMSId()!=2 && cm.getUnLockSMSId()!=3)
        {
            AndroidSDKManager.GetInstance().SMSBuyItems(cm.getUnLockSMSId().ToString(),  SMSUnlockHeroSuccess, SMSUnlockHeroFail,clothesId);
        }
        else if(cm.getUnLockSMSId()==1)
        {
            // With id 1, the recharge model is chosen for the gold item and for the shortfall
            // found above, whichever currency it came from; with no shortfall, 50000 is used.
            if(needDiamondCount==0)
            {
                needDiamondCount=50000;
            }
            RechargeModel rm=ConfigContext.GetInstance().GetFirstCanBuyRechargeModel(PlayerSession.getInstance().GoldCoinItemId,needDiamondCount);
            Recharge(rm,false);
        }
        else if(cm.getUnLockSMSId()==2 ||cm.getUnLockSMSId()==3)
        {
            // Ids 2 and 3 choose a diamond recharge model in the same way, using 50 when no
            // shortfall was recorded.
            if(needDiamondCount==0)
            {
                needDiamondCount=50;
            }
            RechargeModel rm=ConfigContext.GetInstance().GetFirstCanBuyRechargeModel(PlayerSession.getInstance().DiamondItemId,needDiamondCount);
            Recharge(rm,false);
        }
        else
        {
            // Id 0 ends the attempt with alert 12004 and starts no purchase.
            AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12004);
            Alert.ShowSingle(am.getText(), am.getTime());
        }
    }
    /// <summary>
    /// SDK success callback for an SMS clothes unlock; SaveGiftCode and BuyMYYSuccess also call it
    /// to unlock clothes. Each call uploads a record with the clothes' unlock SMS id and status 1,
    /// then sends analytics with the DuanDai condition for the matching owner.
    /// </summary>
    public static void SMSUnlockHeroSuccess(int clothesId)
    {
        ClothesModel cm=ConfigContext.GetInstance().GetClothesModelById(clothesId);
        SaveUnlockHeroClothes(cm);
        string uploadTimes=ConvertDateTimeInt(System.DateTime.Now).ToString();
        int type=cm.getUnLockSMSId();
        LoadingController.Instance.UpLoadRecharge(type,uploadTimes,1);
        LoadingController.Instance.LogOut();
        if(cm.getClotheOwner()==MyParameter.xyyHeroId)
        {
            DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XYY,UnlockConditionEnum.DuanDai);
            DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XYY);
        }
        if(cm.getClotheOwner()==MyParameter.myyHeroId)
        {
            DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.MYY,UnlockConditionEnum.DuanDai);
            DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.MYY);
        }
        if(cm.getClotheOwner()==MyParameter.xhhHeroId)
        {
            DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XHH,UnlockConditionEnum.DuanDai);
            DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XHH);
        }
        if(cm.getClotheOwner()==MyParameter.lyyHeroId)
        {
            DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.LYY,UnlockConditionEnum.DuanDai);
            DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.LYY);
        }
        if(cm.getClotheOwner()==MyParameter.fyyHeroId)
        {
            DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.FYY,UnlockConditionEnum.DuanDai);
            DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.FYY);
        }
        if(cm.getClotheOwner()==MyParameter.xxxHeroId)
        {
            DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XXX,UnlockConditionEnum.DuanDai);
            DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XXX);
        }
    }
    /// <summary>
    /// SDK failure callback for an SMS clothes unlock: the close callback still runs with the
    /// clothes id, and each matching owner gets a cancel-click analytics event. Nothing is unlocked
    /// or uploaded.
    /// </summary>
    public static void SMSUnlockHeroFail(int clothesId)
    {
        ClothesModel cm=ConfigContext.GetInstance().GetClothesModelById(clothesId);
        if(myDoClosePopFuc!=null)
        {
            myDoClosePopFuc(clothesId);
            myDoClosePopFuc=null;
        }
        if(cm.getClotheOwner()==MyParameter.xyyHeroId)
        {
            DataEyeEvent.GetInstance().EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum.XYY);
        }
        if(cm.getClotheOwner()==MyParameter.myyHeroId)
        {
            DataEyeEvent.GetInstance().EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum.MYY);
        }
        if(cm.getClotheOwner()==MyParameter.xhhHeroId)
        {
            DataEyeEvent.GetInstance().EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum.XHH);
        }
        if(cm.getClotheOwner()==MyParameter.lyyHeroId)
        {
            DataEyeEvent.GetInstance().EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum.LYY);
        }
        if(cm.getClotheOwner()==MyParameter.fyyHeroId)
        {
            DataEyeEvent.GetInstance().EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum.FYY);
        }
        if(cm.getClotheOwner()==MyParameter.xxxHeroId)
        {
            DataEyeEvent.GetInstance().EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum.XXX);
        }
    }

    /// <summary>
    /// Marks a custom achievement as finished once every clothes model tagged with that custom id
    /// is unlocked.
    /// </summary>
    public static void CustomHeroUnclock(int customId)
    {
        // A status of -1 from GetCustomDataIsFinished makes it return at once, before the clothes
        // list is scanned.
        if(PlayerSession.getInstance().GetCustomDataIsFinished(customId)==-1)
        {
            return;
        }
        Debug.Log("customid--"+customId);
        List<ClothesModel> clothesList=ConfigContext.GetInstance().GetClothesList();
        
        int totalModelCount=0;
        int unclockModelCount=0;
        for(int i=0;i<clothesList.Count;i++)
        {
            if(clothesList[i].getCustomId()==customId)
            {
                totalModelCount++;
                if (PlayerSession.getInstance().GetClothesIsUnclock(clothesList[i].Id))
                {
                    unclockModelCount++;
                }
            }
        }
        Debug.Log("count:"+totalModelCount+"---unclockCount"+unclockModelCount);
        // At least one tagged model is required, so an id with no tagged clothes is never marked.
        // Example: 3 tagged and 2 unlocked does nothing; 3 of 3 saves it.
        if (totalModelCount>0 && unclockModelCount>0 && totalModelCount==unclockModelCount)
        {
            PlayerSession.getInstance().saveCustomData_Finished(customId);
        }
    }

    /// <summary>
    /// Performs the unlock shared by every unlock path: it fires and clears the close callback,
    /// persists the clothes unlock, and unlocks the owner hero as well when getIsMoRen() is 0. It
    /// then refreshes the main menu, shows the success popup on each controller present, rechecks
    /// the custom achievements 49022 and 49021, and sends the clothes-name analytics.
    /// </summary>
    public static void SaveUnlockHeroClothes(ClothesModel clothesModel)
    {
        if(myDoClosePopFuc!=null)
        {
            myDoClosePopFuc(clothesModel.Id);
            myDoClosePopFuc=null;
        }
        PlayerSession.getInstance().SaveClothesIsUnlock(clothesModel.Id);
        
        // Only clothes with getIsMoRen() equal to 0 also save the owner hero as unlocked.
        if(clothesModel.getIsMoRen()==0)
        {
            PlayerSession.getInstance().SaveHeroUnlockInfoById(clothesModel.getClotheOwner());
        }
        if (MainMenuPanel.main != null)
        {
            MainMenuPanel.main.OnShowHeroInfo();
            MainMenuPanel.main.HideHeroLock(clothesModel.getClotheOwner().ToString());
        }
        if(PopViewCloseControl.GetInstance()!=null)
        {
            PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.ShowHeroUnlcokSuccess);
            ShowUnlockHeroSuccess.GetInstance().ChangeUIInfo(clothesModel);
        }
        if(PopViewGamePlayControl.getInstance()!=null)
        {
            PopViewGamePlayControl.getInstance().ShowUnlockHeroSuccessPop();
            ShowUnlockHeroSuccess.GetInstance().ChangeUIInfo(clothesModel);
        }
        //添加 自定义模型解锁成就
        CustomHeroUnclock(49022);
        CustomHeroUnclock(49021);

        DataEyeEvent.GetInstance().UnLockClothes(clothesModel.getClothesName());
    }
    /// <summary>
    /// Returns true after spending price of item priceId when the balance covers it. Otherwise it
    /// stores function to run after a successful recharge, requests a recharge for the shortfall
    /// and returns false, so the caller must not treat false as a completed purchase.
    /// </summary>
    public static bool Buy(int priceId,int price,DoSMSSuccessOnceAgainPopFuc function)
    {
        ItemModel im=PlayerSession.getInstance().GetItemModelById(priceId);
        if(im.getCount()>=price)
        {
            SaveItem(priceId,-price);
            if (MainMenuPanel.main != null)
            {
                MainMenuPanel.main.OnShowTotalWealth();
            }
            return true;
        }
        myDoSMSSuccessOnceAgainPopFuc=null;
        myDoSMSSuccessOnceAgainPopFuc=function;
        // Example: price 100 with 30 owned asks for a recharge model covering 70 of item priceId.
        int needCount=price-im.getCount();
        RechargeModel rm=ConfigContext.GetInstance().GetFirstCanBuyRechargeModel(priceId,needCount);
        Recharge(rm,false);
        return false;
    }
    /// <summary>
    /// Callback stored by the delegate overload of FullLvUp and fired and cleared by
    /// SMSFullLvSuccess.
    /// </summary>
    public delegate void OneKeyFullLvFinish();
    public static OneKeyFullLvFinish oneKeyFullLvFinish;
    /// <summary>
    /// Starts an SMS purchase of full level for the selected hero, passing its id back to the
    /// callbacks. A hero already at or above FullLv gets alert 12006 instead, plus a level-info
    /// notification when the request comes from the Main screen.
    /// </summary>
    public static void FullLvUp(UpgradeUIEnum upgradeType)
    {
        int nowHeroId=PlayerSession.getInstance().selectHeroId;
        HeroModel heroModel=PlayerSession.getInstance().GetHeroModelById(nowHeroId);
        if(heroModel.Level>=PlayerSession.getInstance().FullLv)
        {
            if(upgradeType == UpgradeUIEnum.Main)
            {
                NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowHeroLevelInfo,upgradeType);
            }
            AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12006);
            Alert.ShowSingle(am.getText(), am.getTime());
        }
        else if(heroModel.Level<PlayerSession.getInstance().FullLv)
        {
            AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.FULL_LEVEL , SMSFullLvSuccess , SMSFullLvFail,nowHeroId);
        }
    }
    /// <summary>
    /// Same check and purchase as the other overload, but with no notification. The stored callback
    /// remains assigned when the hero is already at full level, because only a later success clears
    /// it.
    /// </summary>
    public static void FullLvUp(OneKeyFullLvFinish oneKeyFullLvFinishFuc)
    {
        oneKeyFullLvFinish=oneKeyFullLvFinishFuc;
        int nowHeroId=PlayerSession.getInstance().selectHeroId;
        HeroModel heroModel=PlayerSession.getInstance().GetHeroModelById(nowHeroId);
        if(heroModel.Level>=PlayerSession.getInstance().FullLv)
        {
            AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12006);
            Alert.ShowSingle(am.getText(), am.getTime());
        }
        else if(heroModel.Level<PlayerSession.getInstance().FullLv)
        {
            AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.FULL_LEVEL , SMSFullLvSuccess , SMSFullLvFail,nowHeroId);
        }
    }
    /// <summary>
    /// SDK success callback for full level: the id passed back at request time is the hero id whose
    /// level and HP are set.
    /// </summary>
    public static void SMSFullLvSuccess(int nowRoleId)
    {
        HeroModel heroModel=PlayerSession.getInstance().GetHeroModelById(nowRoleId);
        ClothesModel nowClothesModel=ConfigContext.GetInstance().GetClothesModelById(heroModel.NowSelectClothesId);
        HeroLvModel hm=ConfigContext.GetInstance().GetHeroLvByLv( PlayerSession.getInstance().FullLv);
        string costItem=hm.LvUpCost;
        string[] costItemArray=costItem.Split(',');
        int itemId=int.Parse(costItemArray[0]);
        int itemCount=int.Parse(costItemArray[1]);
        // Level and HP are copied from the full-level config row and then persisted with
        // SaveHeroLevel.
        heroModel.Level= PlayerSession.getInstance().FullLv;
        heroModel.HP=hm.HP;
        PlayerSession.getInstance().SaveHeroLevel(nowRoleId,heroModel.Level,heroModel.HP);
        if (MainMenuPanel.main != null)
        {
            MainMenuPanel.main.OnShowHeroInfo();
        }
        // The finish callback runs once and is cleared, so a later full-level success from the
        // other overload does not repeat it.
        if(oneKeyFullLvFinish!=null)
        {
            oneKeyFullLvFinish();
            oneKeyFullLvFinish=null;
        }
        AchievementController.getInstance().ChangeRoleFullLvAchieve(1);
        LoadingController.Instance.LogOut();
        string uploadTimes=ConvertDateTimeInt(System.DateTime.Now).ToString();
        // SMSItemType.FULL_LEVEL is a string code; it is parsed to an int for the upload, so it
        // must hold digits only.
        int type= int.Parse(SMSItemType.FULL_LEVEL);
        LoadingController.Instance.UpLoadRecharge(type,uploadTimes,1);
        AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12003);
        Alert.ShowSingle(am.getText(), am.getTime());
    }

    public static void SMSFullLvFail(int nowRoleId)
    {
        
    }
    /// <summary>
    /// Sends the gift's SMS code to the SDK and passes giftId back to the gift callbacks.
    /// </summary>
    public static void SMSBuyItemGift(int giftId)
    {
        GiftBagModel gbm=ConfigContext.GetInstance().GetGiftBagModelById(giftId);
        AndroidSDKManager.GetInstance().SMSBuyItems(gbm.SMS.ToString(),  SMSBuyItemGiftSuccess, SMSBuyItemGiftFail,giftId);
    }
    /// <summary>
    /// SDK success callback for a gift bag: grants each entry of its Goods string, then logs out
    /// and uploads the record with status 1.
    /// </summary>
    public static void SMSBuyItemGiftSuccess(int giftId)
    {
        GiftBagModel gbm=ConfigContext.GetInstance().GetGiftBagModelById(giftId);
        // Goods entries are separated by ';' and start with a kind: "1,clothesId" unlocks clothes
        // and "2,itemId,count" adds items. Example: "1,301;2,5,10" unlocks clothes 301 and adds 10
        // of item 5; entries of other kinds are skipped.
        string [] items=gbm.Goods.Split(';');
        for(int i=0;i<items.Length;i++)
        {
            string[] type=items[i].Split(',');
            if(int.Parse(type[0])==1)
            {
                ClothesModel newclothesModel=ConfigContext.GetInstance().GetClothesModelById(int.Parse(type[1]));
                SaveUnlockHeroClothes(newclothesModel);
            }
            if(int.Parse(type[0])==2)
            {
                SaveItem(int.Parse(type[1]),int.Parse(type[2]));
            }
        }
        // Gift 7005 also saves the ZhiZunDaoJuLiBao purchase flag and refreshes the item counts in
        // the gameplay panel.
        if(giftId == 7005)
        {
            PlayerSession.getInstance().SaveHaveBuyZhiZunDaoJuLiBao();
			GamePlayPanelController.getInstance().UpdateItemCountInGamePlayPanel();
        }
        LoadingController.Instance.LogOut();
        string uploadTimes=ConvertDateTimeInt(System.DateTime.Now).ToString();
        int type2=gbm.SMS;
        LoadingController.Instance.UpLoadRecharge(type2,uploadTimes,1);
    }
    /// <summary>
    /// Only uploads the failure record with the gift's SMS code and status 0; nothing is granted.
    /// </summary>
    public static void SMSBuyItemGiftFail(int giftId)
    {
        GiftBagModel gbm=ConfigContext.GetInstance().GetGiftBagModelById(giftId);
        string uploadTimes=ConvertDateTimeInt(System.DateTime.Now).ToString();
        int type2=gbm.SMS;
        LoadingController.Instance.UpLoadRecharge(type2,uploadTimes,0);
    }
    public delegate void LuckDrawFinishDelegate(int modelId);
    /// <summary>
    /// Finish callback for the luck draw, written only through the LuckDrawFinish setter; the draw
    /// methods invoke it but never clear it.
    /// </summary>
    private static LuckDrawFinishDelegate _luckDrawFinish;
    public static LuckDrawFinishDelegate LuckDrawFinish {  set { _luckDrawFinish=value;} }
    /// <summary>
    /// Picks one luck-draw entry by weight, grants its prize, and passes the entry id to the
    /// callback.
    /// </summary>
    public static void RandomLuckDrawPrize(LuckDrawFinishDelegate luckDrawFinishFuc)
    {
        LuckDrawFinish=luckDrawFinishFuc;
        List<LuckDrawModel> list=ConfigContext.GetInstance().GetLuckDrawList();
        int weight=PlayerSession.getInstance().PlayerInfo.TotalWeight;
        // Unity's integer Random.Range excludes the upper bound, so rand lies in 1 to TotalWeight.
        // With weights 10, 30 and 60 and a total of 100, a rand of 25 passes the running sums 10
        // and 40 and picks the second entry.
        int rand=Random.Range(1,weight+1);
        LuckDrawModel result=null;
        int summer=0;
        for(int i=0;i<list.Count;i++)
        {
            summer+=list[i].getWeight();
            if(rand<=summer)
            {
                result=list[i];
                break;
            }
        }
        // The total is read from PlayerInfo.TotalWeight; if it exceeds the sum of all weights, a
        // high rand leaves result null and this line throws.
        SaveLuckDrawItemPrize(result.getPrize());
        _luckDrawFinish(result.Id);
    }
    /// <summary>
    /// Draws with DoLuckDraw, replaces or relabels prizes from the four collectible items, and then
    /// grants the prize. The isShowAlert argument is not read.
    /// </summary>
    public static void RandomLuckDrawPrize(LuckDrawFinishDelegate luckDrawFinishFuc,bool isShowAlert)
    {
        LuckDrawFinish=luckDrawFinishFuc;
         LuckDrawModel result=DoLuckDraw();
         // A failed draw returns without granting anything or invoking the callback.
         if(result==null)
         {
             return;
         }
        string prizeInfo=result.getPrize();
        string[] prizeInfoArray=prizeInfo.Split(',');
        int itemId=int.Parse(prizeInfoArray[0]);
        // For a collectible item, the item config's SkillId names the clothes model that the
        // pieces unlock.
        if(itemId==MyParameter.shouHuaId || itemId==MyParameter.yiFuId || itemId==MyParameter.weiJingId || itemId==MyParameter.lingDangId)
        {
            ItemModel itemModel=PlayerSession.getInstance().GetItemModelById(itemId);
            ItemModel im=ConfigContext.GetInstance().GetItemById(itemId);
            ClothesModel cm= PlayerSession.getInstance().GetClothesModelById(im.SkillId);
            ClothesModel cmClothesModel=ConfigContext.GetInstance().GetClothesModelById(im.SkillId);
            // When enough pieces are owned or the clothes are already unlocked, the prize is
            // swapped for the draw model moRenLuckDrawPrizeId, and the callback receives that
            // model's id.
            if(itemModel.getCount()>=cmClothesModel.getCollectionUnlockNum() || cm.IsUnLock==1)
            {
                result=ConfigContext.GetInstance().GetLuckDrawModelById(MyParameter.moRenLuckDrawPrizeId);
            }
            else
            {
                AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12040);
                result.ResetPrizeUseDesc();
                // The description is rebuilt from alert 12040 text, the remaining count and the
                // use description. Example: an unlock number of 10 with 6 owned inserts 3.
                string resetString=am.getText()+(cmClothesModel.getCollectionUnlockNum()-itemModel.getCount()-1)+result.getPrizeUseDesc();
                result.setLuckDrawResetPrize( resetString );
            }
        }
        SaveLuckDrawItemPrize(result.getPrize());
        _luckDrawFinish(result.Id);
    }
    /// <summary>
    /// Same weighted pick as the first RandomLuckDrawPrize, but reading PlayerSession.TotalWeight;
    /// it returns null when rand exceeds the sum of the weights or the list is empty.
    /// </summary>
    private static LuckDrawModel DoLuckDraw()
    {
        List<LuckDrawModel> list=ConfigContext.GetInstance().GetLuckDrawList();
        int weight=PlayerSession.getInstance().TotalWeight;
        int rand=Random.Range(1,weight+1);
        LuckDrawModel result=null;
        int summer=0;
        for(int i=0;i<list.Count;i++)
        {
            summer+=list[i].getWeight();
            if(rand<=summer)
            {
                result=list[i];
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Grants an "itemId,count" prize, records analytics and daily-quest progress, counts the draw,
    /// and clears the luck-draw red points once the count reaches TipLuckDrawTimes.
    /// </summary>
    private static void SaveLuckDrawItemPrize(string prize)
    {
        string[] prizeInfo=prize.Split(',');
        int itemId=int.Parse(prizeInfo[0]);
        int num=int.Parse(prizeInfo[1]);
        SaveItem(itemId, num);
        // The item id is cast directly to ItemTypeStaticEnum and VirtualMoneyEnum, so those enums'
        // numeric values must match the item ids.
        DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get,(ItemTypeStaticEnum)itemId, string.Empty, num, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LuckDraw);
        DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LuckDraw, (VirtualMoneyEnum)itemId, num,PlayerSession.getInstance().GetItemModelById(itemId).getCount());
        DataEyeEvent.GetInstance().BoxBuyTimes();
        DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.LuckDrawType , DailyQuestType.LuckDrawType_one , 1);
        PlayerSession.getInstance().SaveFinishFirstFreeLuckDrawEveryDay();
        // The red points are cleared only after SaveFinishFirstFreeLuckDrawEveryDay has raised the
        // counter, so the check includes this draw.
        if(PlayerSession.getInstance().PlayerInfo.IsFinishFreeLuckDrawEveryDay>=PlayerSession.getInstance().TipLuckDrawTimes)
        {
            if (MainMenuPanel.main != null)
            {
                MainMenuPanel.main.LuckDrawRedPointOnMainMenu(false);
            }
            if(PopViewCloseControl.GetInstance()!=null)
            {
                PopViewCloseControl.GetInstance().LuckDrawRedPoint(false);
            }
        }
        if (MainMenuPanel.main != null)
        {
            MainMenuPanel.main.OnShowTotalWealth();
            MainMenuPanel.main.OnShowHeroInfo();
        }
    }

    /// <summary>
    /// Redeems a gift code from config; an unknown code does nothing.
    /// </summary>
    public static void SaveGiftCode(string key,int value)
    {
        GiftCodeModel gcm=ConfigContext.GetInstance().GetGiftCodeByCode(key);
        if(gcm!=null)
        {
            // Type 1 adds value of the configured item. Type 2 unlocks the configured clothes and
            // ignores value. Other types do nothing.
            switch(gcm.getItemType())
            {
                //1道具
                case 1:
                SaveItem(gcm.getItemOrClothesId(),value);
                    break;
                    //2服饰
                case 2:
                    // Clothes already unlocked are skipped; otherwise SMSUnlockHeroSuccess unlocks
                    // them, which also uploads a recharge record for the clothes' SMS id.
                    ClothesModel cModel=PlayerSession.getInstance().GetClothesModelById(gcm.getItemOrClothesId());
                    if(cModel.IsUnLock==0)
                    {
                        SMSUnlockHeroSuccess(gcm.getItemOrClothesId());
                    }
                    break;
            }
        }
    }

    #region 购买
    #region 买蜡烛人之神大礼包
    /// <summary>
    /// Starts the MYY_BAG SMS purchase; the id passed back is 0 and is not used by the callbacks.
    /// </summary>
    public static void BuyMYYDaLiBao()
    {
        AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.MYY_BAG, BuyMYYSuccess, BuyMYYFail, 0);
    }

    /// <summary>
    /// Grants 2000 of the gold item and 5 of the diamond item with matching analytics, then unlocks
    /// the myyMoRenClothesId clothes and uploads the bag purchase.
    /// </summary>
    private static void BuyMYYSuccess(int giftId)
    {
        SaveItem(PlayerSession.getInstance().GoldCoinItemId, 2000);
        DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Star, 2000, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount());
        SaveItem(PlayerSession.getInstance().DiamondItemId, 5);
        DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Gem, 5, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId).getCount());

        // This also uploads a second record with that clothes' unlock SMS id, besides the MYY_BAG
        // record below.
        SMSUnlockHeroSuccess(MyParameter.myyMoRenClothesId);

        string uploadTimes = ConvertDateTimeInt(System.DateTime.Now).ToString();
        int type = int.Parse(SMSItemType.MYY_BAG);
        LoadingController.Instance.UpLoadRecharge(type, uploadTimes, 1);
    }

    /// <summary>
    /// Reuses the clothes-unlock failure path, so the close callback and the cancel analytics run
    /// for the myyMoRenClothesId clothes.
    /// </summary>
    private static void BuyMYYFail(int giftId)
    {
        SMSUnlockHeroFail(MyParameter.myyMoRenClothesId);
    }

    #endregion
    #endregion

}
