/*
 * Holds one process-wide player state: lists copied from ConfigContext (achievements, items, luck
 * draws, heroes, activities, daily quests, greeting values, collections, sign-ins, clothes, risk
 * levels), the persistent PlayerInfo record, and per-run counters and UI flags. getInstance builds
 * it once; the constructor takes the config lists, overlays each entry with any JSON saved under
 * its key in EncryptedPlayerPrefs through getSessionFromDataBase, then writes everything back with
 * SaveSession. Most Save* methods change one field or model in memory and at once write that
 * single key, while SaveSession rewrites every key. ResetDataInStarNewGame clears per-run values
 * when a run starts, and ResetSessionData pushes the run's counters into achievements, daily
 * quests and the gold item when play ends. SyncNetWorkData replaces the lists and PlayerInfo with
 * data parsed from the JSON in NetWorkData, then saves and reloads.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;


public class PlayerSession {

    /**************特别配置的参数****************/
    public int FullLv = 5;
    /// <summary>
    /// Tuning values read by other classes; playerFullLv and playerMaxExp are the caps that
    /// SavePlayerLvAndExp applies to the player level and to cumulative experience.
    /// </summary>
    public int SkillFullLv = 5;
    public int playerFullLv = 10;
    public int playerMaxExp = 236;
    public bool isCanLogOut = true;
    public bool isCanBuySkill = true;
    public float dpi = 1.5f;
    public bool isCanShareNow = true;
    /***********************************/
    public int xyyIndex = 0;
    public GameSceneTime gameSceneTime = GameSceneTime.Night; //游戏的时间，主要针对大天使和精灵族
    public bool isShowCunZhangZhuFu = true;
    public bool isShowZhiZuDaoJuLiBao = true;
    public bool isHTLCatchHero = false;
    public bool isBuyItem = false;
    public bool isGM = false;
    public SceneEnum nowScene;
    /// <summary>
    /// playerInfo is the record that the load reads from EncryptedPlayerPrefs and the Save* methods
    /// write back; SyncNetWorkData replaces it outright, while networkPlayerInfo is a separate
    /// instance reachable only through NetworkPlayerInfo.
    /// </summary>
    private PlayerInfo playerInfo;
    private PlayerInfo networkPlayerInfo;
    /// <summary>
    /// Device identifier, passed as the key argument to EncryptUtil.EncryptDES in CheckData.
    /// </summary>
    private string deviceid = SystemInfo.deviceUniqueIdentifier;
    /// <summary>
    /// Starts empty and receives only HeroUseItem entries in the constructor; getSessionItemData
    /// and SyncNetWorkData later swap in new list objects.
    /// </summary>
    private List<ItemModel> itemList = new List<ItemModel>();
    private List<AchieveModel> achieveList;
    private List<HeroModel> heroList;
    private List<LuckDrawModel> luckDrawList;
    /// <summary>
    /// Selected hero id until something assigns selectHeroId.
    /// </summary>
    private int _selectHeroId = 1001;
    private int playGameTimes;
    private int currentHeroIndex = 2;
    private float heroMoveSpeed = 18;
    private int isUnclockGuide = 0;
    private float goldAddition = 1;
    private List<AchieveModel> hasFinishedAchieveList;
    private List<ActivityModel> activityList;
    /// <summary>
    /// Ids used to find the gold-coin and diamond entries in itemList and to pick the matching
    /// stored digest in CheckData.
    /// </summary>
    private int goldCoinItemId = 3010;
    private int diamondItemId = 3011;
    private bool lyyFirstShield = true;
    /// <summary>
    /// Rank value held until MyRankList is set.
    /// </summary>
    private int myRankList = 999999;
    private List<RankListModel> top20List;
    private bool isCanUseItem = true;
    private bool isShowUIPanel = true;
    private int showDistance = 500;
    /// <summary>
    /// Assigned only by getSessionDailyQuestData, so it stays null until getSessionFromDataBase has
    /// run; SaveSession loops over it and must therefore run after that load.
    /// </summary>
    private List<DailyQusetModel> dailyQuest3List;
    private List<GreetingValueModel> greetingValueList;
    private List<CollectionModel> collectionModelList;
    private List<SignInModel> signInModelList;
    private List<ClothesModel> clothesList;
    private List<RiskLevelModel> riskLevelList;
    private int goldAchieveIndex = 0;
    private int jumpAchieveIndex = 0;
    private int downAchieveIndex = 0;
    private int distanceAchieveIndex = 0;
    /// <summary>
    /// Digest strings compared by CheckGoldCoins, CheckScore, CheckMaxCount and CheckData;
    /// md5MaxCount is the one that SaveSession assigns.
    /// </summary>
    private string md5GoldCoins = string.Empty;
    private string md5Score = string.Empty;
    /// <summary>
    /// Multiplier applied to GoldAchieveIndex when ResetSessionData reports collected gold;
    /// ResetDataInStarNewGame sets it back to 1.
    /// </summary>
    private int goldCoinStep = 1;
    /// <summary>
    /// Non-zero while a run belongs to an activity: greeting lookups then use
    /// greetingValueModelForActivity, and ResetSessionData skips adding the run's gold to the gold
    /// item.
    /// </summary>
    private int nowActivityId = 0;
    /// <summary>
    /// Item ids of the magnet, shield, wing and double-gold items, read through the id properties
    /// below and used by CheckData to choose a digest.
    /// </summary>
    private int mengetItemId = 3002;
    private int shieldItemId = 3003;
    private int wingItemId = 3001;
    private int doubleGoldCoinItemId = 3012;
    private bool isPlayGame = false;
    private float completeValue = 0;
    private int mapTileCount = 0;
    private bool isFinishActivity = false;
    private int playActivityGoldCoins = 0;
    private int playDistance = 0;
    /// <summary>
    /// Editable name that SaveNickName copies into PlayerInfo.PlayerName; SyncNetWorkData refreshes
    /// it from the loaded record.
    /// </summary>
    public string nickName = "123";
    /// <summary>
    /// Run totals held as floats and read or written only through MyIntAndFloatUtil in the Get/Set
    /// pairs below; ResetDataInStarNewGame zeroes them directly.
    /// </summary>
    private float playGoldCoins = 0;
    private float biaoXianFen = 0;
    private float goldBoxCount = 0;
    private float redBagCount = 0;
    private float playScore = 0;
    private string _GM;
    private string md5MaxCount = string.Empty;
    private string md5GoldCoin = string.Empty;
    private string md5Diamand = string.Empty;
    private string md5Wing = string.Empty;
    private string md5Magent = string.Empty;
    private string md5Shield = string.Empty;
    private string md5DoubleGoldCoin = string.Empty;
    private bool showStartGameSetting = true;
    /// <summary>
    /// Set back to 1 by ResetSessionData when play ends; read and written through
    /// IsEveryTimeFirstRelive.
    /// </summary>
    private int isEveryTimeFirstRelive = 1;
    /// <summary>
    /// Starting count, replaced by the "allPlayerCount" value during the load and by
    /// SaveTotalUserCount.
    /// </summary>
    private int allPlayerCount = 1000000;
    //guide
    private bool isFirstGuide = true;
    /// <summary>
    /// Digit string of guide drops saved under "firstFive"; the text "0" marks that nothing drops,
    /// see GetFirstFive and SaveFirstFive.
    /// </summary>
    private string firstFiveString = "12345";
    /// <summary>
    /// Sum of every luck-draw weight from config, computed in the constructor; separate from
    /// playerInfo.TotalWeight, which starts from this sum and is lowered by SaveLuckDrawWeight.
    /// </summary>
    private int totalLuckDrawWeight = 0;
    private ShowGetGoldCoinController _showSocreController;
    //************************************
    private HeroController _heroController;
    private HeroMoveController _heroMoveController;
    private MapController _mapController;
    private AchievementController _achievementController;
    private ItemController _itemController;
    private SkillController _skillController;
    private GoldBoxController _goldBoxController;
    /// <summary>
    /// Values reached in the current run for the once-per-run achievements, written by
    /// SaveAchieveTotalInfo and read by GetOnceAchieveProgress; ResetDataInStarNewGame zeroes the
    /// distance, down, jump and gold ones.
    /// </summary>
    private int onceOnceGetScoreCount;
    private int onceRunDistanceCount;
    private int onceDownCount;
    private int onceJumpCount;
    private int onceGetGoldCoinCount;
    private float remainTime;
    private bool isGetMagent = false;
    private bool isGetWing = false;
    private bool isGetShield = false;
    private bool isTile11 = false;
    /// <summary>
    /// Raw JSON from the network; SyncNetWorkData only logs when it is null.
    /// </summary>
    private string netWorkData;
    private bool isGuide = false;
    private bool isGuideThrough = false;
    private bool isFromGamePlayToMainMenu = false;
    /// <summary>
    /// Order counters set back to 0 by ResetDataInStarNewGame.
    /// </summary>
    private int chengYuOrder;
    private int chengYuItemOrder;
    private bool isNowChangeClothes;
    private List<int> chengYuValueList = new  List<int>();
    /// <summary>
    /// Greeting models for the current activity run; a new empty list replaces it at each run
    /// start, and it is used instead of greetingValueList while NowActivityId is non-zero.
    /// </summary>
    private List<GreetingValueModel> greetingValueModelForActivity = new List<GreetingValueModel>();
    private bool isShowMask = false;
    private bool isShowPause = false;

    private bool shieldDisappeared = false;
    private bool isStartGameClickPop = false;

    private bool isLuckDrawInGamePlay = false;
    private int reviveTimes = 0;
    private bool isViewSuperMaketOnPausePop = false;
    private bool isStartBossWar = false;
    public float bossWarUsedTime = 0;

    /// <summary>
    /// Replaced wholesale by SetNoticeList and returned by reference from GetAllNoticeList.
    /// </summary>
    private List<NoticeModel> noticeList = new List<NoticeModel>();

    public int sdkID = 0;
    private int masterNowId = 0;
    private bool isHaveNotice = false;

    /// <summary>
    /// Queue of achievements finished in this run, consumed oldest-first by
    /// GetFirstNewFinishAchieve and cleared at each run start.
    /// </summary>
    private List<AchieveModel> newFinishAchieveList = new List<AchieveModel>();

    /// <summary>
    /// Counters behind the red-point tips; SaveCollectionProgress raises tipRedBagTimes each time a
    /// collection completes.
    /// </summary>
    private int tipLuckDrawTimes = 2;
    private int tipEverydayDutyTimes = 0;
    private int tipRedBagTimes = 0;

    private int isDuanDaiBuyItem = 0;
    private Vector3 heroLocalPosition = Vector3.zero;

    private int bossHp;
    private BossLightingSkill nowBossLightingSkill;
    private TiaoZiType jinBiOrYinBi;
    private bool isVictory = false;
    private bool isShowRechargeTipsOnGamePlay = false;
    private bool isShowSetlementPop = false;

    /// <summary>
    /// Rebuilt by SetCustomList from the entries passed to it.
    /// </summary>
    private List<CustomModel> customList = new List<CustomModel>();

    private bool isHaveSDKActivity = false;
    /// <summary>
    /// Replaced by SetSDKActivityList; the lookups and DeleteSDKActivityModelById work on whichever
    /// list was last set.
    /// </summary>
    private List<SDKActivityModel> SDKActivityList = new List<SDKActivityModel>();

    /// <summary>
    /// Runs once, from getInstance. The order matters: the config lists must exist before
    /// getSessionFromDataBase overlays saved JSON on them, TotalWeight must be summed before that
    /// load uses it as the default for "totalWeight", and SaveSession must come last because it
    /// loops over dailyQuest3List, which only the load assigns.
    /// </summary>
    private PlayerSession() {
        playerInfo = new PlayerInfo();
        networkPlayerInfo = new PlayerInfo();
        hasFinishedAchieveList = new List<AchieveModel>();
        top20List = new List<RankListModel>();
        // The keys array is replaced here, before the first EncryptedPlayerPrefs read or write
        // further down in this constructor.
        EncryptedPlayerPrefs.keys = new string[5];
        EncryptedPlayerPrefs.keys[0] = "KEY_PLACEHOLDER_0";
        EncryptedPlayerPrefs.keys[1] = "KEY_PLACEHOLDER_1";
        EncryptedPlayerPrefs.keys[2] = "KEY_PLACEHOLDER_2";
        EncryptedPlayerPrefs.keys[3] = "KEY_PLACEHOLDER_3";
        EncryptedPlayerPrefs.keys[4] = "KEY_PLACEHOLDER_4";
        achieveList = ConfigContext.GetInstance().GetAchieveList();
        // Only HeroUseItem entries are copied, so GetItemModelById and SaveItemCount cannot find
        // items of any other type.
        foreach (ItemModel model in ConfigContext.GetInstance().GetItemList()) {
            if (model.getType() == ItemTypeEnum.HeroUseItem) {
                itemList.Add(model);
            }
        }
        heroList = ConfigContext.GetInstance().GetHeroList();
        luckDrawList = ConfigContext.GetInstance().GetLuckDrawList();
        activityList = ConfigContext.GetInstance().GetAllActivityModel();
        // The weights are summed from a fresh config call; weights of 50, 30 and 20 give a
        // TotalWeight of 100.
        List<LuckDrawModel> configLuckDrawList = ConfigContext.GetInstance().GetLuckDrawList();
        int totalWeight = 0;
        for (int i = 0; i < configLuckDrawList.Count; i++) {
            totalWeight += configLuckDrawList[i].getWeight();
        }
        TotalWeight = totalWeight;
        greetingValueList = ConfigContext.GetInstance().getRandomGreetingValueList();
        collectionModelList = ConfigContext.GetInstance().GetCollectionModelList();
        signInModelList = ConfigContext.GetInstance().GetAllSignInList();
        clothesList = ConfigContext.GetInstance().GetClothesList();
        riskLevelList = ConfigContext.GetInstance().GetRiskLevelModelList();
        // Load first so that saved values overlay the config defaults, then write the merged state
        // back so that every key exists in storage.
        getSessionFromDataBase();
        SaveSession();
    }

    private static PlayerSession instance = null;

    public float HeroMoveSpeed {
        get { return heroMoveSpeed; }
        set { heroMoveSpeed = value; }
    }

    /// <summary>
    /// Creates the session on the first call and returns that same object afterwards, so the first
    /// call pays for every config read and the full load and save.
    /// </summary>
    public static PlayerSession getInstance() {
        if (instance == null) {
            instance = new PlayerSession();
        }
        return instance;
    }

    /// <summary>
    /// 设置排行榜数据
    /// </summary>
    /// <param name="list"></param>
    public void SetTop20(List<RankListModel> list) {
        // The caller's list is kept by reference, so later changes the caller makes to it show up
        // here.
        top20List.Clear();
        top20List = list;
    }

    /// <summary>
    /// 获取排行榜数据
    /// </summary>
    /// <returns></returns>
    public List<RankListModel> GetTop20List() {
        // Returns null both for a null list and for an empty one, so callers must check before
        // iterating.
        if (top20List == null || top20List.Count == 0) {
            Debug.Log("error top20List");
            return null;
        }
        return top20List;
    }
    //活动结束

    public float GoldAddition {
        get { return goldAddition; }
        set { goldAddition = value; }
    }

    /// <summary>
    /// 道具叠加,注意必须和上一次用的类型不一样，在购买和使用都有判断
    /// </summary>
    /// <param name="state"> -1减少，1增加</param>
    public void ChangeGoldAddition(int state) {
        // Scales the current value by state percent: from 1.0, state 1 gives 1.01, and state -1
        // then gives 1.01 - 0.0101 = 0.9999; state 5 adds 5%.
        goldAddition += goldAddition * ((float)state * 0.01f);
    }
    //成就end

    public int GoldAchieveIndex {
        get { return goldAchieveIndex; }
        set { goldAchieveIndex = value; }
    }

    public int JumpAchieveIndex {
        get { return jumpAchieveIndex; }
        set { jumpAchieveIndex = value; }
    }

    public int DownAchieveIndex {
        get { return downAchieveIndex; }
        set { downAchieveIndex = value; }
    }

    public int DistanceAchieveIndex {
        get { return distanceAchieveIndex; }
        set { distanceAchieveIndex = value; }
    }

    /// <summary>
    /// 退出游戏的时候清零用的
    /// </summary>
    public void ResetSessionData() {

        // Called when play ends: clears the guide flag, reports the run's counters, saves
        // achievements and gold, resets per-run flags, and calls LoadingController.LogOut last.
        if (IsGuide) {
            IsGuide = false;
        }
        // When the settlement popup was showing, only its flag is cleared; otherwise the music
        // object is detached from its parent and its position, rotation and scale reset, with
        // scale set to zero.
        if (getInstance().isShowSetlementPop) {
            getInstance().IsShowSetlementPop = false;
        } else {
            MusicManager.GetInstance().GetMusicGameObject().transform.parent = null;
            MusicManager.GetInstance().GetMusicGameObject().transform.position = Vector3.zero;
            MusicManager.GetInstance().GetMusicGameObject().transform.rotation = Quaternion.identity;
            MusicManager.GetInstance().GetMusicGameObject().transform.localScale = Vector3.zero;
        }
        //首次得分
        AchievementController.getInstance().ChangeOnceGetScoreAchieve(GetPlayScore());
        if (GoldAchieveIndex != 0) //隐藏bug:可能会算为0，因为该次数据不是正确数据
        {
            // Gold is reported as GoldCoinStep × GoldAchieveIndex, so step 2 with index 15 reports
            // 30 to the total-gold achievement and to both the accumulate and once daily quests;
            // the index is then zeroed so a second call reports nothing.
            AchievementController.getInstance().BUGTotalGoldCoinAchieve(getInstance().GoldCoinStep * GoldAchieveIndex);
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.AccumulateType, DailyQuestType.AccumulateType_GoldCoin, getInstance().GoldCoinStep * GoldAchieveIndex);
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.OnceType, DailyQuestType.OnceType_GoldCoin, getInstance().GoldCoinStep * GoldAchieveIndex);
            GoldAchieveIndex = 0;
        }
        if (DistanceAchieveIndex != 0) {
            // Distance goes to the total-distance achievement and both daily-quest types unscaled,
            // then its counter is zeroed.
            AchievementController.getInstance().BUGTotalRunDistanceAchieve(DistanceAchieveIndex);
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.AccumulateType, DailyQuestType.AccumulateType_Distance, DistanceAchieveIndex);
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.OnceType, DailyQuestType.OnceType_Distance, DistanceAchieveIndex);
            DistanceAchieveIndex = 0;
        }
        if (JumpAchieveIndex != 0) {
            // Jump and down counts are reported only to daily quests here, not to achievements.
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.AccumulateType, DailyQuestType.AccumulateType_Jump, JumpAchieveIndex);
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.OnceType, DailyQuestType.OnceType_Jump, JumpAchieveIndex);
            JumpAchieveIndex = 0;
        }
        if (DownAchieveIndex != 0) {
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.AccumulateType, DailyQuestType.AccumulateType_Down, DownAchieveIndex);
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.OnceType, DailyQuestType.OnceType_Down, DownAchieveIndex);
            DownAchieveIndex = 0;
        }

        // Achievement models and the total and once counters are written before the gold item and
        // before LogOut.
        saveAllSessionAchieveData();

        // Run gold reaches the gold-coin item only outside activities; in an activity run the
        // activity id is cleared and the gold is left out.
        if (NowActivityId == 0) {
            SaveItemCount(GoldCoinItemId, GetPlayGoldCoins());
        } else {
            NowActivityId = 0;
        }

        // Per-run modifiers and flags go back to their starting values so the next run begins
        // clean.
        GoldAddition = 1;
        playActivityGoldCoins = 0;
        PlayDistance = 0;
        IsEveryTimeFirstRelive = 1;

        LyyFirstShield = true;
        IsPlayGame = false;
        IsCanUseItem = true;
        isShowZhiZuDaoJuLiBao = true;
        // LogOut comes after every save above, so it sees the final stored state.
        LoadingController.Instance.LogOut();
    }
    /// <summary>
    /// 这个是每局开始重置的数据
    /// </summary>
    public void ResetDataInStarNewGame() {
        // Called at the start of each run to zero run totals and counters; the once-per-run best
        // values stored in playerInfo are kept.
        playGoldCoins = 0;
        biaoXianFen = 0;
        playScore = 0;
        goldBoxCount = 0;
        redBagCount = 0;
        NowActivityId = 0;
        // The activity controller's type is reset as well, so a fresh run starts outside any
        // activity until one is chosen.
        ActivityController.GetInstance().type = ActivityTypeEnum.None;
        MapTileCount = 0;
        IsPlayGame = true;
        GoldCoinStep = 1;
        OnceDownCount = 0;
        OnceRunDistanceCount = 0;
        OnceJumpCount = 0;
        OnceGetGoldCoinCount = 0;
        getInstance().IsShowUIPanel = true;
        // The daily-quest controller resets its once-type progress at the same point as the
        // counters here.
        DailyQuestController.GetInstance().RestOnceType();
        newFinishAchieveList.Clear();
        isVictory = false;
        chengYuOrder = 0;
        chengYuItemOrder = 0;
        // A new list object replaces the old one, so any reference another class kept to the
        // previous list no longer tracks this session.
        greetingValueModelForActivity = new List<GreetingValueModel>();
        
    }

    public void AddFinishedAchieveModel(AchieveModel model) {
        // A null model is logged and not added.
        if (model != null)
            hasFinishedAchieveList.Add(model);
        else
            Debug.Log("finished achieve model is null");
    }

    public List<AchieveModel> GetHasFinishedAchieveModelList() {
        // Returns null for an empty list as well as a null one.
        if (hasFinishedAchieveList == null || hasFinishedAchieveList.Count == 0)
            return null;
        return hasFinishedAchieveList;
    }

    public void ClearHasFinishedAchieveModelList() {
        hasFinishedAchieveList.Clear();
    }
    //成就end

    public int GoldCoinItemId {
        get { return goldCoinItemId; }
    }

    public int DiamondItemId {
        get { return diamondItemId; }
    }

    public int NowActivityId {
        get { return nowActivityId; }
        set { nowActivityId = value; }
    }

    public bool LyyFirstShield {
        get { return lyyFirstShield; }
        set { lyyFirstShield = value; }
    }

    public int MyRankList {
        get { return myRankList; }
        set { myRankList = value; }
    }

    public bool IsCanUseItem {
        get { return isCanUseItem; }
        set { isCanUseItem = value; }
    }

    //游戏逻辑
    public bool IsPlayGame {
        get { return isPlayGame; }
        set { isPlayGame = value; }
    }

    //是否显示面板跟随页面打开
    public bool IsShowUIPanel {
        get { return isShowUIPanel; }
        set { isShowUIPanel = value; }
    }

    public float CompleteValue {
        get { return completeValue; }
        set { completeValue = value; }
    }

    public int MapTileCount {
        get { return mapTileCount; }
        set { mapTileCount = value; }
    }

    public bool IsFinishActivity {
        get { return isFinishActivity; }
        set { isFinishActivity = value; }
    }

    public int PlayActivityGoldCoins {
        get { return playActivityGoldCoins; }
        set { playActivityGoldCoins = value; }
    }

    public int PlayDistance {
        get { return playDistance; }
        set { playDistance = value; }
    }

    public int ShowDistance {
        get { return showDistance; }
        set { showDistance = value; }
    }

    /// <summary>
    /// Reads pass the stored float to MyIntAndFloatUtil.GetFloatToInt; writes pass the old float
    /// and the new int to SetIntToFloat and keep the float it returns. The score, show score, gold
    /// box and red bag pairs below follow the same pattern.
    /// </summary>
    public int GetPlayGoldCoins() {
        return MyIntAndFloatUtil.GetFloatToInt(playGoldCoins);
    }

    public void setGoldCoins(int goldCoins) {
        playGoldCoins = MyIntAndFloatUtil.SetIntToFloat(playGoldCoins, goldCoins);
    }

    public int GetBiaoXianFen() {
        return MyIntAndFloatUtil.GetFloatToInt(biaoXianFen);
    }

    public void setBiaoXianFen(int goldCoins) {
        biaoXianFen = MyIntAndFloatUtil.SetIntToFloat(biaoXianFen, goldCoins);
    }

    public int GetGoldBoxCount() {
        return MyIntAndFloatUtil.GetFloatToInt(goldBoxCount);
    }

    public void SetGoldBoxCount(int goldBox) {
        goldBoxCount = MyIntAndFloatUtil.SetIntToFloat(goldBoxCount, goldBox);
    }

    public int GetRedBagCount() {
        return MyIntAndFloatUtil.GetFloatToInt(redBagCount);
    }

    public void SetRedBagCount(int redbag) {
        redBagCount = MyIntAndFloatUtil.SetIntToFloat(redBagCount, redbag);
    }

    /// <summary>
    /// True only when md5GoldCoins equals the MD5 of the float's ToString text.
    /// </summary>
    private bool CheckGoldCoins() {
        if (md5GoldCoins.Equals(GetMD5(playGoldCoins.ToString())))
            return true;
        else
            return false;
    }

    public int GetPlayScore() {
        return MyIntAndFloatUtil.GetFloatToInt(playScore);
    }

    public void setPlayScore(int score) {
        playScore = MyIntAndFloatUtil.SetIntToFloat(playScore, score);
    }

    /// <summary>
    /// Same check for the score float against md5Score.
    /// </summary>
    private bool CheckScore() {
        if (md5Score.Equals(GetMD5(playScore.ToString())))
            return true;
        else
            return false;
    }

    public int GoldCoinStep {
        get { return goldCoinStep; }
        set { goldCoinStep = value; }
    }

    public int MengetItemId {
        get { return mengetItemId; }
    }

    public int ShieldItemId {
        get { return shieldItemId; }
    }

    public int WingtItemId {
        get { return wingItemId; }
    }

    public int DoubleGoldCoinItemId {
        get { return doubleGoldCoinItemId; }
    }

    //GM权限使用

    public string GM {
        get { return _GM; }
        set { _GM = value; }
    }

    public int selectHeroId {
        get {
            return _selectHeroId;
        }
        set {
            _selectHeroId = value;
        }
    }

    public int IsUnClockGuide {
        get {
            return isUnclockGuide;
        }
        set {
            isUnclockGuide = value;
        }
    }

    public int PlayGameTimes {
        get {
            return playGameTimes;
        }
        set {
            playGameTimes = value;
        }
    }

    public int CurrentHeroIndex {
        get {
            return currentHeroIndex;
        }
        set {
            currentHeroIndex = value;
        }
    }

    /// <summary>
    /// Holds the config weight sum computed in the constructor; it is the default read for
    /// playerInfo.TotalWeight when nothing is stored.
    /// </summary>
    public int TotalWeight {
        get { return totalLuckDrawWeight; }
        set { totalLuckDrawWeight = value; }
    }

    public PlayerInfo PlayerInfo {
        get { return playerInfo; }
        set { playerInfo = value; }
    }

    public PlayerInfo NetworkPlayerInfo {
        get { return networkPlayerInfo; }
        set { networkPlayerInfo = value; }
    }

    public ShowGetGoldCoinController ShowSocreController {
        get {
            return _showSocreController;
        }
        set {
            _showSocreController = value;
        }
    }

    public HeroController heroController {
        get {
            return _heroController;
        }
        set {
            _heroController = value;
        }
    }

    public HeroMoveController heroMoveController {
        get {
            return _heroMoveController;
        }
        set {
            _heroMoveController = value;
        }
    }

    public MapController mapController {
        get {
            return _mapController;
        }
        set {
            _mapController = value;
        }
    }

    public AchievementController achievementController {
        get {
            return _achievementController;
        }
        set {
            _achievementController = value;
        }
    }

    public ItemController itemController {
        get {
            return _itemController;
        }
        set {
            _itemController = value;
        }
    }

    public SkillController skillController {
        get {
            return _skillController;
        }
        set {
            _skillController = value;
        }
    }

    public GoldBoxController goldBoxController {
        get {
            return _goldBoxController;
        }
        set {
            _goldBoxController = value;
        }
    }

    /// <summary>
    /// 通过成就ID获取Model
    /// </summary>
    public AchieveModel GetAchieveModelById(int achieveId) {
        // Linear search by Id; returns null when no entry matches.
        for (int i = 0; i < achieveList.Count; i++) {
            if (achieveList[i].Id == achieveId) {
                return achieveList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 获取成就列表
    /// </summary>
    public List<AchieveModel> GetAllAchieveModel() {
        // Returns null for an empty list as well as a null one.
        if (achieveList == null || achieveList.Count == 0) {
            Debug.Log("All achieve data is null!!!");
            return null;
        }
        return achieveList;
    }

    /// <summary>
    /// 获取某一类成就中第一个未领奖或者未完成的Model
    /// </summary>
    public AchieveModel GetFirstNotGetPrizeAchieveModelByType(int FirstId) {
        // Follows a chain of achievement ids starting at FirstId: returns the first session model
        // whose prize is unclaimed, otherwise takes the next id from the config copy of the same
        // achievement, and returns null once the chain reaches 0. Example: ids 101 → 102 → 0 with
        // 101 claimed and 102 unclaimed returns model 102.
        int nextId = FirstId;

        while (nextId != 0) {
            AchieveModel model1 = GetAchieveModelById(nextId);
            if (model1.IsGetPrize == 0) {
                return model1;
            } else {
                // The next-id link is read from config, not from the session model, so the chain
                // follows the configured order whatever was stored.
                AchieveModel model2 = ConfigContext.GetInstance().GetAchieveById(nextId);
                nextId = model2.getNextId();
            }
        }
        return null;
    }

    /// <summary>
    /// 保存成就为已领取
    /// </summary>
    public void SaveAchieveModelIsGet(int id) {
        for (int i = 0; i < achieveList.Count; i++) {
            if (achieveList[i].Id == id) {
                achieveList[i].IsGetPrize = 1;
                // Claiming copies the config ShowOrder back onto the model, while finishing
                // (below) sets ShowOrder to 0.
                achieveList[i].ShowOrder = ConfigContext.GetInstance().GetAchieveById(id).ShowOrder;
                saveSessionAchieveData(achieveList[i]);
                break;
            }
        }
    }

    /// <summary>
    /// 保存成就为已完成
    /// </summary>
    public void SaveAchieveModelIsFinish(int id) {
        for (int i = 0; i < achieveList.Count; i++) {
            if (achieveList[i].Id == id) {
                achieveList[i].IsFinish = 1;
                // ShowOrder 0 on finish is saved together with IsFinish in the same write.
                achieveList[i].ShowOrder = 0;
                saveSessionAchieveData(achieveList[i]);
                break;
            }
        }
    }

    /// <summary>
    /// Replaces the stored object with the one given, matched by Id, and writes it; an unknown id
    /// is only logged.
    /// </summary>
    public void UpdateAchieveAndSave(AchieveModel model) {
        for (int i = 0; i < achieveList.Count; i++) {
            if (achieveList[i].Id == model.Id) {
                achieveList[i] = model;
                saveSessionAchieveData(achieveList[i]);
                return;
            }
        }
        Debug.Log("can not find the achieve that  id = " + model.Id);
    }

    /// <summary>
    /// 增加一个成就之后就要保存一下
    /// </summary>
    /// <param name="model">成就Model</param>
    public void AddAchieveModel(AchieveModel model) {
        // Appends only when the id is not present yet; nothing is written to storage here, so the
        // entry persists only when a later save such as SaveSession or saveAllSessionAchieveData
        // runs.
        if (GetAchieveModelById(model.Id) == null) {
            achieveList.Add(model);
        } else {
            Debug.Log("now achieveAwards has id= " + model.Id + " AchieveModel");
        }
    }


    /// <summary>
    /// 当存储总记录的值大于之前的总数值时才覆盖
    /// </summary>
    /// <param name="type">成就的类型</param>
    /// <param name="total">要保存的数值</param>
    public void SaveAchieveTotalInfo(AchieveTypeEnum type, int total) {
        // Total-type cases overwrite the stored total with the value passed; some write their key
        // at once, the others are written later by saveAllSessionAchieveData or SaveSession.
        // Once-type cases keep the run value and raise the stored best only when the new value is
        // higher.
        switch (type) {
            case AchieveTypeEnum.TotalRunDistance:
                playerInfo.TotalDistance = total;
                break;
            case AchieveTypeEnum.NewPlayerGide:
                playerInfo.NewPlayerGideCount = total;
                EncryptedPlayerPrefs.SetInt("newPlayerGideCount", playerInfo.NewPlayerGideCount);
                break;
            case AchieveTypeEnum.TotalDown:
                playerInfo.TotalDownCount = total;
                break;
            case AchieveTypeEnum.TotalJump:
                playerInfo.TotalJumpCount = total;
                break;
            case AchieveTypeEnum.TotalKillBoss:
                playerInfo.TotalKillBossCount = total;
                break;
            case AchieveTypeEnum.TotalGoldCoin:
                playerInfo.TotalGoldCoinCount = total;
                break;
            case AchieveTypeEnum.TotalRelive:
                playerInfo.ReliveCount = total;
                break;
            case AchieveTypeEnum.TotalRoleUnlock:
                playerInfo.RoleUnlockCount = total;
                EncryptedPlayerPrefs.SetInt("roleUnlockCount", playerInfo.RoleUnlockCount);
                break;
            case AchieveTypeEnum.TotalRoleFullLv:
                playerInfo.RoleFullLvCount = total;
                EncryptedPlayerPrefs.SetInt("roleFullLvCount", playerInfo.RoleFullLvCount);
                break;
            case AchieveTypeEnum.TotalGameTimes:
                playerInfo.GameTimesCount = total;
                break;
            case AchieveTypeEnum.TotalLuckDrawTimes:
                playerInfo.LuckDrawTimes = total;
                EncryptedPlayerPrefs.SetInt("luckDrawTimes", playerInfo.LuckDrawTimes);
                break;
            case AchieveTypeEnum.TotalSignInDays:
                playerInfo.SignInDaysCount = total;
                EncryptedPlayerPrefs.SetInt("signInDaysCount", playerInfo.SignInDaysCount);
                break;
            case AchieveTypeEnum.TotalBuyMixItems:
                playerInfo.BuyMixItemsCount = total;
                EncryptedPlayerPrefs.SetInt("buyMixItemsCount", playerInfo.BuyMixItemsCount);
                break;
            case AchieveTypeEnum.TotalBuyWingItem:
                playerInfo.BuyWingItemCount = total;
                EncryptedPlayerPrefs.SetInt("buyWingItemCount", playerInfo.BuyWingItemCount);
                break;
            case AchieveTypeEnum.TotalBuyMangetItem:
                playerInfo.BuyMangetItemCount = total;
                EncryptedPlayerPrefs.SetInt("buyMangetItemCount", playerInfo.BuyMangetItemCount);
                break;
            case AchieveTypeEnum.TotalBuyShieldItem:
                playerInfo.BuyShieldItemCount = total;
                EncryptedPlayerPrefs.SetInt("buyShieldItemCount", playerInfo.BuyShieldItemCount);
                break;
            case AchieveTypeEnum.TotalBuyDoubleGoldCoinItem:
                playerInfo.BuyDoubleGoldCoinItemCount = total;
                EncryptedPlayerPrefs.SetInt("buyDoubleGoldCoinItemCount", playerInfo.BuyDoubleGoldCoinItemCount);
                break;
            case AchieveTypeEnum.TotalUseWingItem:
                playerInfo.UseWingItemCount = total;
                break;
            case AchieveTypeEnum.TotalUseMangetItem:
                playerInfo.UseMangetItemCount = total;
                break;
            case AchieveTypeEnum.TotalUseShieldItem:
                playerInfo.UseShieldItemCount = total;
                break;
            case AchieveTypeEnum.TotalUseDoubleGoldCoinItem:
                playerInfo.UseDoubleGoldCoinItemCount = total;
                break;
            case AchieveTypeEnum.OnceRunDistance:
                onceRunDistanceCount = total;
                // Example: a run distance of 1200 against a stored best of 900 raises the best to
                // 1200, while 800 leaves it at 900.
                if (onceRunDistanceCount > playerInfo.OnceRunDistanceIndex) {
                    playerInfo.OnceRunDistanceIndex = onceRunDistanceCount;
                }
                break;
            case AchieveTypeEnum.OnceDownCount:
                OnceDownCount = total;
                if (OnceDownCount > playerInfo.OnceDownIndex) {
                    playerInfo.OnceDownIndex = OnceDownCount;
                }
                break;
            case AchieveTypeEnum.OnceJumpCount:
                OnceJumpCount = total;
                if (OnceJumpCount > playerInfo.OnceJumpIndex) {
                    playerInfo.OnceJumpIndex = OnceJumpCount;
                }
                break;
            case AchieveTypeEnum.OnceGetGoldCoinCount:
                OnceGetGoldCoinCount = total;
                if (OnceGetGoldCoinCount > playerInfo.OnceGetGoldCoinIndex) {
                    playerInfo.OnceGetGoldCoinIndex = OnceGetGoldCoinCount;
                }
                break;
            case AchieveTypeEnum.OnceGetScore:
                OnceOnceGetScoreCount = total;
                if (GetPlayScore() > PlayerInfo.OnceGetScoreIndex) {
                    PlayerInfo.OnceGetScoreIndex = OnceOnceGetScoreCount;
                    EncryptedPlayerPrefs.SetInt("onceGetScoreIndex", playerInfo.OnceGetScoreIndex);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 获取存储的数值用于计算进度
    /// </summary>
    /// <param name="type"></param>
    public int GetAchieveOldProgress(AchieveTypeEnum type) {
        // Returns the stored total or best value for the type, which achievement progress is
        // measured against; an unhandled type is logged and gives 0.
        switch (type) {
            case AchieveTypeEnum.TotalRunDistance:
                return playerInfo.TotalDistance;
            case AchieveTypeEnum.NewPlayerGide:
                return playerInfo.NewPlayerGideCount;
            case AchieveTypeEnum.TotalDown:
                return playerInfo.TotalDownCount;
            case AchieveTypeEnum.TotalJump:
                return playerInfo.TotalJumpCount;
            case AchieveTypeEnum.TotalKillBoss:
                return playerInfo.TotalKillBossCount;
            case AchieveTypeEnum.TotalGoldCoin:
                return playerInfo.TotalGoldCoinCount;
            case AchieveTypeEnum.TotalRelive:
                return playerInfo.ReliveCount;
            case AchieveTypeEnum.TotalRoleUnlock:
                return playerInfo.RoleUnlockCount;
            case AchieveTypeEnum.TotalRoleFullLv:
                return playerInfo.RoleFullLvCount;
            case AchieveTypeEnum.TotalGameTimes:
                return playerInfo.GameTimesCount;
            case AchieveTypeEnum.TotalLuckDrawTimes:
                return playerInfo.LuckDrawTimes;
            case AchieveTypeEnum.TotalSignInDays:
                return playerInfo.SignInDaysCount;
            case AchieveTypeEnum.TotalBuyMixItems:
                return playerInfo.BuyMixItemsCount;
            case AchieveTypeEnum.TotalBuyWingItem:
                return playerInfo.BuyWingItemCount;
            case AchieveTypeEnum.TotalBuyMangetItem:
                return playerInfo.BuyMangetItemCount;
            case AchieveTypeEnum.TotalBuyShieldItem:
                return playerInfo.BuyShieldItemCount;
            case AchieveTypeEnum.TotalBuyDoubleGoldCoinItem:
                return playerInfo.BuyDoubleGoldCoinItemCount;
            case AchieveTypeEnum.TotalUseWingItem:
                return playerInfo.UseWingItemCount;
            case AchieveTypeEnum.TotalUseMangetItem:
                return playerInfo.UseMangetItemCount;
            case AchieveTypeEnum.TotalUseShieldItem:
                return playerInfo.UseShieldItemCount;
            case AchieveTypeEnum.TotalUseDoubleGoldCoinItem:
                return playerInfo.UseDoubleGoldCoinItemCount;
            case AchieveTypeEnum.OnceRunDistance:
                return playerInfo.OnceRunDistanceIndex;
            case AchieveTypeEnum.OnceDownCount:
                return playerInfo.OnceDownIndex;
            case AchieveTypeEnum.OnceJumpCount:
                return playerInfo.OnceJumpIndex;
            case AchieveTypeEnum.OnceGetGoldCoinCount:
                return playerInfo.OnceGetGoldCoinIndex;
            case AchieveTypeEnum.OnceGetScore:
                return PlayerInfo.OnceGetScoreIndex;
            default:
                Debug.Log("error achieve type->" + type.ToString());
                return 0;
        }
    }

    /// <summary>
	/// 获取改局内最优存储的数值用于计算进度
	/// </summary>
	/// <param name="type"></param>
    public int GetOnceAchieveProgress(AchieveTypeEnum type) {
        // Returns the current run's value for the once-type achievements; any other type gives 0.
        switch (type) {
            case AchieveTypeEnum.OnceRunDistance:
                return OnceRunDistanceCount;
            case AchieveTypeEnum.OnceDownCount:
                return OnceDownCount;
            case AchieveTypeEnum.OnceJumpCount:
                return OnceJumpCount;
            case AchieveTypeEnum.OnceGetGoldCoinCount:
                return OnceGetGoldCoinCount;
            case AchieveTypeEnum.OnceGetScore:
                return OnceOnceGetScoreCount;
            default:
                return 0;
        }
    }

    public int OnceOnceGetScoreCount {
        get { return onceOnceGetScoreCount; }
        set { onceOnceGetScoreCount = value; }
    }

    public int OnceRunDistanceCount {
        get { return onceRunDistanceCount; }
        set { onceRunDistanceCount = value; }
    }

    public int OnceDownCount {
        get { return onceDownCount; }
        set { onceDownCount = value; }
    }

    public int OnceJumpCount {
        get { return onceJumpCount; }
        set { onceJumpCount = value; }
    }

    public int OnceGetGoldCoinCount {
        get { return onceGetGoldCoinCount; }
        set { onceGetGoldCoinCount = value; }
    }
    //成就end

    //道具部分
    //Item开始

    /// <summary>
    /// 获取所有道具Model
    /// </summary>
    public List<ItemModel> GetAllItemModel() {
        // Returns null for an empty list as well as a null one.
        if (itemList == null || itemList.Count == 0) {
            Debug.Log("All item data is null!!!");
            return null;
        }
        return itemList;
    }
    //道具end
    //抽奖Start

    /// <summary>
    /// 获取所有抽奖Model
    /// </summary>
    public List<LuckDrawModel> GetAllLuckDrawModel() {
        if (luckDrawList == null || luckDrawList.Count == 0) {
            Debug.Log("All luckDrawList data is null!!!");
            return null;
        }
        return luckDrawList;
    }

    /// <summary>
    /// 根据ID获取抽奖的Model
    /// </summary>
    /// <param name="luckId"></param>
    /// <returns></returns>
    public LuckDrawModel GetLuckDrawModelById(int luckId) {
        // Linear search by Id; returns null when no luck-draw entry matches.
        foreach (LuckDrawModel model in luckDrawList) {
            if (model.Id == luckId) {
                return model;
            }
        }
        return null;
    }

    /// <summary>
    /// 存储抽奖奖品数量
    /// </summary>
    /// <param name="id"></param>
    /// <param name="count"></param>
    public void SaveLuckDrawCount(int id, int count) {
        // Adds count to the matching entry's Count, so a negative count lowers it, then writes
        // only that entry; an unknown id changes nothing.
        for (int i = 0; i < luckDrawList.Count; i++) {
            if (luckDrawList[i].Id == id) {
                luckDrawList[i].Count += count;
                saveSessionLuckDrawData(luckDrawList[i]);
                break;
            }
        }
    }
    //人物部分
    //Hero部分

    /// <summary>
    /// 获取所有英雄Model
    /// </summary>
    public List<HeroModel> GetAllHeroModel() {
        // Returns null for an empty list as well as a null one.
        if (heroList == null || heroList.Count == 0) {
            Debug.Log("All hero data is null!!!");
            return null;
        }
        return heroList;
    }

    /// <summary>
    /// 根据英雄ID获取Model
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public HeroModel GetHeroModelById(int id) {

        // Linear search by Id; returns null when no hero matches.
        foreach (HeroModel model in heroList) {
            if (model.Id == id) {
                return model;
            }
        }
        return null;
    }

    /// <summary>
    /// 保存英雄解锁
    /// </summary>
    public void SaveHeroUnlockInfoById(int heroId) {
        // Marks the hero unlocked and writes that hero alone; an unknown id changes nothing.
        for (int i = 0; i < heroList.Count; i++) {
            if (heroList[i].Id == heroId) {
                heroList[i].IsUnLock = 1;
                saveSessionHeroData(heroList[i]);
                break;
            }
        }
    }


    /// <summary>
    /// 保存此时英雄的等级
    /// </summary>
    public void SaveHeroLevel(int heroId, int level, int hp) {
        // Level and HP are set and saved together in one write of the hero's JSON.
        for (int i = 0; i < heroList.Count; i++) {
            if (heroList[i].Id == heroId) {
                heroList[i].Level = level;
                heroList[i].HP = hp;
                saveSessionHeroData(heroList[i]);
                break;
            }
        }
    }

    /// <summary>
    ///升级保存
    /// </summary>
    /// <param name="heroId"></param>
    /// <param name="lv"></param>
    /// <param name="type"></param>
    public void SaveSkillLevelAndTime(int heroId, int lv, SkillPriceType type) {
        // HeroModel.SetSkillLvAndTimeByType decides what the level and price type change; this
        // method only finds the hero and saves the result.
        for (int i = 0; i < heroList.Count; i++) {
            if (heroList[i].Id == heroId) {
                heroList[i].SetSkillLvAndTimeByType(lv, type);
                saveSessionHeroData(heroList[i]);
                break;
            }
        }
    }


    /// <summary>
    /// 增加累计签到天数
    /// </summary>
    public void SaveSignInCount(int count) {
        // Adds count to the running sign-in day total and writes it at once.
        playerInfo.SignInDays += count;
        EncryptedPlayerPrefs.SetInt("signInDays", playerInfo.SignInDays);
    }

    /// <summary>
    /// 保存今天签到标记
    /// </summary>
    public void SaveToDayHaveSignIn(int flag) {
        playerInfo.IsSignIn = flag;
        EncryptedPlayerPrefs.SetInt("isSignIn", playerInfo.IsSignIn);
    }

    /// <summary>
    /// 保存声音状态
    /// </summary>
    /// <param name="state"></param>
    public void SaveMusicState(MusicStatueEnum state) {
        // OFF stores 0 and ON stores 1; any other state leaves the value unchanged, but the key is
        // still written.
        switch (state) {
            case MusicStatueEnum.OFF:
                playerInfo.IsPlayAudio = 0;
                break;
            case MusicStatueEnum.ON:
                playerInfo.IsPlayAudio = 1;
                break;
            default:
                //nothing to do
                break;
        }

        EncryptedPlayerPrefs.SetInt("isPlayAudio", playerInfo.IsPlayAudio);
    }

    /// <summary>
    /// 保存声音状态
    /// </summary>
    /// <param name="state"></param>
    public void SaveVoiceState(MusicStatueEnum state) {
        // Same mapping as SaveMusicState, applied to the voice flag.
        switch (state) {
            case MusicStatueEnum.OFF:
                playerInfo.IsPlayVoice = 0;
                break;
            case MusicStatueEnum.ON:
                playerInfo.IsPlayVoice = 1;
                break;
            default:
                //nothing to do
                break;
        }

        EncryptedPlayerPrefs.SetInt("isPlayVoice", playerInfo.IsPlayVoice);
    }
    /// <summary>
    /// 当前设置的声音
    /// </summary>
    /// <param name="volume"></param>
    public void SaveMusicVolume(float volume) {
    }

    /// <summary>
    /// 当前设置的声音
    /// </summary>
    /// <param name="volume"></param>
    public void SaveVoiceVolume(float volume) {
    }

    /// <summary>
    /// 保存首次游戏
    /// </summary>
    public void SaveFirstPlayGame() {
        // IsFirstPlayGame uses 1 for "not yet" and 0 once done, the reverse of the IsFinish* flags
        // below, where 1 means done.
        playerInfo.IsFirstPlayGame = 0;
        EncryptedPlayerPrefs.SetInt("isFirstPlayGame", playerInfo.IsFirstPlayGame);
    }

    /// <summary>
    /// 保存新人引导是否结束
    /// </summary>
    public void SaveFinishGuide() {
        // Sets the new-player guide flag to 1 (done) and writes it immediately.
        playerInfo.IsFinishGuide = 1;
        EncryptedPlayerPrefs.SetInt("isFinishGuide", playerInfo.IsFinishGuide);
    }

    /// <summary>
    /// 保存startgame引导是否结束
    /// </summary>
    public void SaveFinishStartGameGuide() {
        playerInfo.IsFinishStartGameGuide = 1;
        EncryptedPlayerPrefs.SetInt("isFinishStartGameGuide", playerInfo.IsFinishStartGameGuide);
        // Besides storing the flag, this reports the finished start-game guide through
        // DataEyeEvent.
        DataEyeEvent.GetInstance().GuideEvent(GuideEnum.StartGameGuide, true);
    }

    /// <summary>
    /// 保存luckdraw引导是否结束
    /// </summary>
    public void SaveFinishLuckDrawGuide() {
        playerInfo.IsFinishLuckDrawGuide = 1;
        EncryptedPlayerPrefs.SetInt("isFinishLuckDrawGuide", playerInfo.IsFinishLuckDrawGuide);
    }

    /// <summary>
    /// 保存activity引导是否结束
    /// </summary>
    public void SaveFinishActivityGuide() {
        playerInfo.IsFinishActivityGuide = 1;
        EncryptedPlayerPrefs.SetInt("isFinishActivityGuide", playerInfo.IsFinishActivityGuide);
    }

    /// <summary>
    /// 保存全程非强制性命介绍是否结束
    /// </summary>
    public void SaveFinishNonCompulsoryUpgradeGuide() {
        playerInfo.IsFinishNonCompulsoryUpgradeGuide = 1;
        EncryptedPlayerPrefs.SetInt("isFinishNonCompulsoryUpgradeGuide", playerInfo.IsFinishNonCompulsoryUpgradeGuide);
        // Also reports the finished upgrade guide through DataEyeEvent.
        DataEyeEvent.GetInstance().GuideEvent(GuideEnum.UpgradeGuide, true);
    }

    /// <summary>
    /// 保存全程非强制抽奖引导是否结束
    /// </summary>
    public void SaveFinishNonComuplsoryLuckDraw() {
        playerInfo.IsFinishNonComuplsoryLuckDraw = 1;
        EncryptedPlayerPrefs.SetInt("isFinishNonComuplsoryLuckDraw", playerInfo.IsFinishNonComuplsoryLuckDraw);
        // Also reports the finished luck-draw guide through DataEyeEvent.
        DataEyeEvent.GetInstance().GuideEvent(GuideEnum.LuckDrawGuide, true);
    }

    public void SaveTeShuYouHuiLiBaoBuyTimes(int n) {
        // Stores n as given rather than adding to it.
        PlayerInfo.IsTeShuYouHuiLiBaoBuyTimes = n;
        EncryptedPlayerPrefs.SetInt("isTeShuYouHuiLiBaoBuyTimes", PlayerInfo.IsTeShuYouHuiLiBaoBuyTimes);
    }

    /// <summary>
    /// 2013_12_11修改，保存每天首次免费抽奖是否已经做过，最多3次，因为增加了完成番薯获得首次抽奖机会
    /// </summary>
    public void SaveFinishFirstFreeLuckDrawEveryDay() {
        // Increments the daily counter with no upper bound applied in this method;
        // RestFinishFirstFreeLuckDrawEveryDay sets it back to 0.
        playerInfo.IsFinishFreeLuckDrawEveryDay++;
        EncryptedPlayerPrefs.SetInt("isFinishFreeLuckDrawEveryDay", playerInfo.IsFinishFreeLuckDrawEveryDay);
    }

    public void RestFinishFirstFreeLuckDrawEveryDay() {
        playerInfo.IsFinishFreeLuckDrawEveryDay = 0;
        EncryptedPlayerPrefs.SetInt("isFinishFreeLuckDrawEveryDay", playerInfo.IsFinishFreeLuckDrawEveryDay);
    }
    /// <summary>
    /// 保存首次改名
    /// </summary>
    public void SaveFinishFirstResetNickName() {
        // 1 means the first rename is still available; setting 0 uses it up.
        playerInfo.IsFirstResetNickName = 0;
        EncryptedPlayerPrefs.SetInt("isFirstResetNickName", playerInfo.IsFirstResetNickName);
    }

    public void SaveHaveBuyZhiZunDaoJuLiBao() {
        playerInfo.IsBuyZhiZunDaoJuLiBao = 1;
        EncryptedPlayerPrefs.SetInt("isBuyZhiZunDaoJuLiBao", playerInfo.IsBuyZhiZunDaoJuLiBao);
    }

    public void SaveHaveBuyYangYangFuZhuang() {
        playerInfo.IsBuyYangYangFuZhuang = 1;
        EncryptedPlayerPrefs.SetInt("isBuyYangYangFuZhuang", playerInfo.IsBuyYangYangFuZhuang);
    }

    public void SaveHaveBuyCunZhangZhuFu() {
        playerInfo.IsBuyCunZhangZhuFu = 1;
        EncryptedPlayerPrefs.SetInt("isBuyCunZhangZhuFu", playerInfo.IsBuyCunZhangZhuFu);
    }
    /// <summary>
    /// 保存已经领取360登陆礼奖
    /// </summary>
    public void SaveHaveGet360LoginPrize() {
        playerInfo.IsGet360LoginPrize = 1;
        EncryptedPlayerPrefs.SetInt("isGet360LoginPrize", playerInfo.IsGet360LoginPrize);
    }

    public void SaveIsGetSharePrize(int flag) {
        playerInfo.IsGetEveryDaySharePrize = flag;
        EncryptedPlayerPrefs.SetInt("isGetEveryDaySharePrize", playerInfo.IsGetEveryDaySharePrize);
    }

    public void SaveFinishFirstPlayNewVersion() {
        playerInfo.IsFirstPlayNewVersion = 1;
        EncryptedPlayerPrefs.SetInt("isFirstPlayNewVersion", playerInfo.IsFirstPlayNewVersion);
    }

    /// <summary>
    /// 今天游戏次数增加1
    /// </summary>
    public void AddTodayPlayGameTimes() {
        // Counts runs today; RestTodayPlayGameTimes zeroes it.
        playerInfo.TodayPlayGameTimes++;
        EncryptedPlayerPrefs.SetInt("todayPlayGameTimes", playerInfo.TodayPlayGameTimes);
    }

    public void RestTodayPlayGameTimes() {
        playerInfo.TodayPlayGameTimes = 0;
        EncryptedPlayerPrefs.SetInt("todayPlayGameTimes", playerInfo.TodayPlayGameTimes);
    }

    /// <summary>
    /// 增加抽奖次数
    /// </summary>
    public void SaveLuckDrawTimes() {
        // Raises the lifetime luck-draw count by one, the same value that the TotalLuckDrawTimes
        // achievement reads.
        playerInfo.LuckDrawTimes = playerInfo.LuckDrawTimes + 1;
        EncryptedPlayerPrefs.SetInt("luckDrawTimes", playerInfo.LuckDrawTimes);
    }

    /// <summary>
    /// 保存玩家等级和当前经验
    /// </summary>
    public void SavePlayerLvAndExp(int exp) {
        // Adds exp to the cumulative total and compares that total with the current level's
        // TotalMaxExp, so at most one level is gained per call. Example: level 3 with 50 exp and a
        // threshold of 60; adding 20 gives 70, which reaches level 4 and notifies the UI.
        playerInfo.PlayerExp = playerInfo.PlayerExp + exp;
        EncryptedPlayerPrefs.SetInt("playerExp", playerInfo.PlayerExp);

        // Below playerFullLv the level can rise; at or above it the level is pinned to
        // playerFullLv and rewritten.
        if (playerInfo.PlayerLevel < playerFullLv) {
            PlayerLvModel model = ConfigContext.GetInstance().GetPlayerLvModelByLv(playerInfo.PlayerLevel);
            if (playerInfo.PlayerExp >= model.TotalMaxExp) {
                playerInfo.PlayerLevel++;
                EncryptedPlayerPrefs.SetInt("playerLevel", playerInfo.PlayerLevel);
                NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowPlayerLever, null);
            }
        } else {
            playerInfo.PlayerLevel = playerFullLv;
            EncryptedPlayerPrefs.SetInt("playerLevel", playerInfo.PlayerLevel);
        }

        // Experience is capped at playerMaxExp after any level change, so a total of 250 is stored
        // as 236.
        if (playerInfo.PlayerExp >= playerMaxExp) {
            playerInfo.PlayerExp = playerMaxExp;
            EncryptedPlayerPrefs.SetInt("playerExp", playerInfo.PlayerExp);
        }
    }

    /// <summary>
    /// 保存最大分数和总分
    /// </summary>
    /// <param name="score"></param>
    public void SavePlayerMaxCountAndTotalCount(int score) {
        // The best score is replaced only by a strictly higher one, while every score is added to
        // the running total.
        if (score > playerInfo.MaxCount) {
            playerInfo.MaxCount = score;
            EncryptedPlayerPrefs.SetInt("maxCount", playerInfo.MaxCount);
        }
        playerInfo.TotalCount = playerInfo.TotalCount + score;
        EncryptedPlayerPrefs.SetInt("totalCount", playerInfo.TotalCount);
    }

    /// <summary>
    /// Returns the MD5 of the input's ASCII bytes as 32 uppercase hex characters, two per byte of
    /// the 16-byte hash.
    /// </summary>
    public string GetMD5(string input) {
        MD5 md5 = MD5.Create();

        // ASCII encoding turns every non-ASCII character into '?', so strings that differ only in
        // such characters hash the same.
        byte[] data1 = Encoding.ASCII.GetBytes(input);
        byte[] data2 = md5.ComputeHash(data1);
        StringBuilder sBuilder = new StringBuilder();
        for (int i = 0; i < data2.Length; i++) {
            sBuilder.Append(data2[i].ToString("X2"));
        }

        return sBuilder.ToString();
    }

    /// <summary>
    /// True only when md5MaxCount, set by SaveSession, matches the hash of the current MaxCount,
    /// meaning MaxCount has not changed since that save.
    /// </summary>
    private bool CheckMaxCount() {
        string max = playerInfo.MaxCount.ToString();
        if (md5MaxCount.Equals(GetMD5(max)))
            return true;
        else
            return false;
    }

    /// <summary>
    /// Returns the string stored under "maxCountEncry", or an empty string when the key is absent.
    /// </summary>
    public string GetEncryMaxCount() {
        return EncryptedPlayerPrefs.GetString("maxCountEncry", string.Empty);
    }

    /// <summary>
    /// 当玩家游戏结束最高分大于今日最高分是记录
    /// </summary>
    /// <param name="score"></param>
    public void SavePlayerTodayHighScore(int score) {
        // Today's best is replaced only by a higher score; ResetPlayerTodayHighScore sets it to 0.
        if (score > playerInfo.TodayHighScore) {
            playerInfo.TodayHighScore = score;
            EncryptedPlayerPrefs.SetInt("todayHighScore", playerInfo.TodayHighScore);
        }
    }

    /// <summary>
    /// 每天零点重置今日最高分
    /// </summary>
    public void ResetPlayerTodayHighScore() {
        playerInfo.TodayHighScore = 0;
        EncryptedPlayerPrefs.SetInt("todayHighScore", playerInfo.TodayHighScore);
    }

    /// <summary>
    /// 获得玩家本地存储的所有数据以JSON格式返回
    /// </summary>
    /// <returns></returns>
    public string GetUpLoadingPlayInfo() {
        // Each list is first reloaded from storage and then serialized into a PlayerInfo string
        // field, so in-memory changes that were never saved are replaced by stored values, and the
        // list fields point to new objects afterwards.
        getSessionAchieveData();
        playerInfo.AchieveString = JSONUtil.ListToJSON(achieveList, null);

        getSessionActivityData();
        playerInfo.ActivityString = JSONUtil.ListToJSON(activityList, null);

        getSessionItemData();
        playerInfo.ItemString = JSONUtil.ListToJSON(itemList, null);

        getSessionLuckDrawData();
        playerInfo.LuckDrawString = JSONUtil.ListToJSON(luckDrawList, null);

        getSessionHeroData();
        playerInfo.HeroInfoString = JSONUtil.ListToJSON(heroList, null);

        getSessionClothesData();
        playerInfo.ClothesString = JSONUtil.ListToJSON(clothesList, null);

        getSessionRiskLevelData();
        playerInfo.RiskLevelString = JSONUtil.ListToJSON(riskLevelList, null);

        getSessionSignInData();
        playerInfo.SignInString = JSONUtil.ListToJSON(signInModelList, null);
        // The single record is wrapped in a list because JSONUtil.ListToJSON takes a list; "a" is
        // the name argument passed with it.
        List<PlayerInfo> playerInfoList = new List<PlayerInfo>();
        playerInfoList.Add(playerInfo);
        string json = JSONUtil.ListToJSON(playerInfoList, "a");
        return json;
    }


    /// <summary>
    /// 保存自定义参数
    /// </summary>
    /// <param name="customStr"></param>
    public void SaveCustomParameters(string customStr) {
        playerInfo.CustomParameters = customStr;
        // The text is URL-escaped before storage and unescaped by GetSessionCustomParameters, so
        // the stored form differs from what was passed in.
        EncryptedPlayerPrefs.SetString("customParameters", WWW.EscapeURL(playerInfo.CustomParameters));
        Debug.Log("get  ---" + EncryptedPlayerPrefs.GetString("customParameters", string.Empty));
    }

    /// <summary>
    /// 获得自定义参数
    /// </summary>
    public void GetSessionCustomParameters() {
        // Reverses the escaping done in SaveCustomParameters; a missing key gives an empty string.
        playerInfo.CustomParameters = WWW.UnEscapeURL(EncryptedPlayerPrefs.GetString("customParameters", string.Empty));
        Debug.Log("playerInfo.CustomParameters" + playerInfo.CustomParameters);
    }

    /// <summary>
    /// 保存最后一次游戏的时间信息
    /// </summary>
    /// <param name="nowDateStr"></param>
    public void SaveDateInfo(string nowDateStr) {
        PlayerInfo.OldDateStr = nowDateStr;
        // Stores the date text as given; getSessionFromDataBase falls back to "2010/01/01" when
        // none is stored.
        EncryptedPlayerPrefs.SetString("oldDateStr", playerInfo.OldDateStr);
    }

    /// <summary>
    /// 保存玩家昵称
    /// </summary>
    public void SaveNickName() {
        // Copies nickName into the record and stores it URL-escaped, matching the unescape in
        // getSessionFromDataBase.
        PlayerInfo.PlayerName = nickName;
        EncryptedPlayerPrefs.SetString("playerName", WWW.EscapeURL(PlayerInfo.PlayerName));
    }

    /// <summary>
    /// 保存游戏中这局是不是首次复活
    /// </summary>
    public void SaveFreeReliveInfo(int flag) {
        playerInfo.IsFirstRelive = flag;
        EncryptedPlayerPrefs.SetInt("isFirstRelive", playerInfo.IsFirstRelive);
    }

    /// <summary>
    /// 减少抽奖权重
    /// </summary>
    public void SaveLuckDrawWeight() {
        // Lowers the stored draw weight by one per call, with no lower bound applied here; the
        // session's TotalWeight property is left as it is.
        playerInfo.TotalWeight = playerInfo.TotalWeight - 1;
        EncryptedPlayerPrefs.SetInt("totalWeight", playerInfo.TotalWeight);
    }

    /// <summary>
    /// 根据ID设置活动次数
    /// </summary>
    public void ChangeActivityPlayTimesById(int id, int count) {
        // Sets PlayTimes to count rather than adding to it, then writes that activity; an unknown
        // id is only logged.
        for (int i = 0; i < activityList.Count; i++) {
            if (activityList[i].Id == id) {
                activityList[i].PlayTimes = count;
                saveSessionActivityData(activityList[i]);
                return;
            }
        }
        Debug.Log("can not find the activity that  id = " + id);
    }

    /// <summary>
    /// 通过活动ID获取活动Model
    /// </summary>
    /// <param name="id"></param>
    public ActivityModel GetActivityModelById(int id) {
        // Linear search by Id; logs and returns null when nothing matches.
        foreach (ActivityModel model in activityList) {
            if (model.Id == id)
                return model;
        }
        Debug.Log("can not find the activity that  id = " + id);
        return null;
    }

    /// <summary>
    /// 重置所有活动次数
    /// </summary>
    public void ResetActivityPlayTimes() {
        // Zeroes every activity's PlayTimes and writes each one.
        for (int i = 0; i < activityList.Count; i++) {
            activityList[i].PlayTimes = 0;
            saveSessionActivityData(activityList[i]);
        }
    }

    /// <summary>
    /// 游戏结束后，保存存储数据成功后做的事，此时的sessiondata才是最新的，之前的getSessionFromDataBase是取数据库中的数据
    /// </summary>
    public void SaveSession() {
        // Writes every list and every PlayerInfo field back to storage, keyed as the matching
        // getSession* methods read them, so a save followed by a load round-trips the state.
        for (int i = 0; i < achieveList.Count; i++) {
            saveSessionAchieveData(achieveList[i]);
        }
        for (int i = 0; i < itemList.Count; i++) {
            saveSessionItemData(itemList[i], true);
        }
        for (int i = 0; i < activityList.Count; i++) {
            saveSessionActivityData(activityList[i]);
        }
        for (int i = 0; i < heroList.Count; i++) {
            saveSessionHeroData(heroList[i]);
        }
        for (int i = 0; i < luckDrawList.Count; i++) {
            saveSessionLuckDrawData(luckDrawList[i]);
        }
        for (int i = 0; i < dailyQuest3List.Count; i++) {
            // Daily quests are keyed by their position in the list, not by id.
            saveSessionDailyQuestData(dailyQuest3List[i], i);
        }
        for (int i = 0; i < greetingValueList.Count; i++) {
            saveSessionGreetingValueData(greetingValueList[i]);
        }
        for (int i = 0; i < collectionModelList.Count; i++) {
            saveSessionCollectionData(collectionModelList[i]);
        }
        for (int i = 0; i < signInModelList.Count; i++) {
            saveSessionSignInData(signInModelList[i]);
        }
        for (int i = 0; i < clothesList.Count; i++) {
            saveSessionClothesData(clothesList[i]);
        }
        for (int i = 0; i < riskLevelList.Count; i++) {
            saveSessionRiskLevelData(riskLevelList[i]);
        }
        //player Information

        EncryptedPlayerPrefs.SetInt("playerId", playerInfo.PlayerId);
        // The name is URL-escaped here as in SaveNickName.
        EncryptedPlayerPrefs.SetString("playerName", WWW.EscapeURL(playerInfo.PlayerName));

        EncryptedPlayerPrefs.SetInt("playerLevel", playerInfo.PlayerLevel);
        EncryptedPlayerPrefs.SetInt("maxGoldCoinCount", playerInfo.MaxGoldCoinCount);
        EncryptedPlayerPrefs.SetInt("maxGoldCoinCountPre", playerInfo.MaxGoldCoinCountPre);
        EncryptedPlayerPrefs.SetInt("totalGoldCoinCount", playerInfo.TotalGoldCoinCount);
        EncryptedPlayerPrefs.SetInt("totalCount", playerInfo.TotalCount);
        EncryptedPlayerPrefs.SetInt("maxCount", playerInfo.MaxCount);
        // Refreshes the digest that CheckMaxCount compares against, so it matches the MaxCount
        // just written.
        md5MaxCount = GetMD5(playerInfo.MaxCount.ToString());
        EncryptedPlayerPrefs.SetInt("todayHighScore", playerInfo.TodayHighScore);
        EncryptedPlayerPrefs.SetInt("totalDistance", playerInfo.TotalDistance);
        EncryptedPlayerPrefs.SetInt("newPlayerGideCount", playerInfo.NewPlayerGideCount);
        EncryptedPlayerPrefs.SetInt("maxDistance", playerInfo.MaxDistance);
        EncryptedPlayerPrefs.SetInt("totalJumpCount", playerInfo.TotalJumpCount);
        EncryptedPlayerPrefs.SetInt("maxJumpCount", playerInfo.MaxJumpCount);
        EncryptedPlayerPrefs.SetInt("totalDownCount", playerInfo.TotalDownCount);
        EncryptedPlayerPrefs.SetInt("maxDownCount", playerInfo.MaxDownCount);
        EncryptedPlayerPrefs.SetInt("reliveCount", playerInfo.ReliveCount);
        EncryptedPlayerPrefs.SetInt("roleUnlockCount", playerInfo.RoleUnlockCount);

        EncryptedPlayerPrefs.SetInt("isFirstGame", playerInfo.IsFirstGame);
        EncryptedPlayerPrefs.SetInt("isFirstPlayGame", playerInfo.IsFirstPlayGame);
        EncryptedPlayerPrefs.SetInt("isFirstInitGame", playerInfo.IsFirstInitGame);
        EncryptedPlayerPrefs.SetInt("isFirstEnterBossLevel", playerInfo.IsFirstEnterBossLevel);
        EncryptedPlayerPrefs.SetInt("isSignIn", playerInfo.IsSignIn);
        EncryptedPlayerPrefs.SetInt("signInDays", playerInfo.SignInDays);

        EncryptedPlayerPrefs.SetInt("isFinishGuide", playerInfo.IsFinishGuide);
        EncryptedPlayerPrefs.SetInt("isFinishStartGameGuide", playerInfo.IsFinishStartGameGuide);
        EncryptedPlayerPrefs.SetInt("isFinishLuckDrawGuide", playerInfo.IsFinishLuckDrawGuide);
        EncryptedPlayerPrefs.SetInt("isFinishActivityGuide", playerInfo.IsFinishActivityGuide);

        EncryptedPlayerPrefs.SetInt("isFinishNonCompulsoryUpgradeGuide", playerInfo.IsFinishNonCompulsoryUpgradeGuide);
        EncryptedPlayerPrefs.SetInt("isFinishNonComuplsoryLuckDraw", playerInfo.IsFinishNonComuplsoryLuckDraw);
        EncryptedPlayerPrefs.SetInt("isFinishFreeLuckDrawEveryDay", playerInfo.IsFinishFreeLuckDrawEveryDay);
        EncryptedPlayerPrefs.SetInt("isTeShuYouHuiLiBaoBuyTimes", PlayerInfo.IsTeShuYouHuiLiBaoBuyTimes);

        EncryptedPlayerPrefs.SetInt("totalWeight", playerInfo.TotalWeight);
        EncryptedPlayerPrefs.SetInt("luckDrawTimes", playerInfo.LuckDrawTimes);
        EncryptedPlayerPrefs.SetInt("playerExp", playerInfo.PlayerExp);

        EncryptedPlayerPrefs.SetInt("isPlayAudio", playerInfo.IsPlayAudio);
        EncryptedPlayerPrefs.SetInt("isPlayVoice", playerInfo.IsPlayVoice);

        EncryptedPlayerPrefs.SetInt("totalKillBossCount", playerInfo.TotalKillBossCount);
        EncryptedPlayerPrefs.SetInt("roleFullLvCount", playerInfo.RoleFullLvCount);
        EncryptedPlayerPrefs.SetInt("gameTimesCount", playerInfo.GameTimesCount);
        EncryptedPlayerPrefs.SetInt("signInDaysCount", playerInfo.SignInDaysCount);
        EncryptedPlayerPrefs.SetInt("buyMixItemsCount", playerInfo.BuyMixItemsCount);
        EncryptedPlayerPrefs.SetInt("buyWingItemCount", playerInfo.BuyWingItemCount);
        EncryptedPlayerPrefs.SetInt("buyMangetItemCount", playerInfo.BuyMangetItemCount);
        EncryptedPlayerPrefs.SetInt("buyShieldItemCount", playerInfo.BuyShieldItemCount);
        EncryptedPlayerPrefs.SetInt("buyDoubleGoldCoinItemCount", playerInfo.BuyDoubleGoldCoinItemCount);
        EncryptedPlayerPrefs.SetInt("useWingItemCount", playerInfo.UseWingItemCount);
        EncryptedPlayerPrefs.SetInt("useMangetItemCount", playerInfo.UseMangetItemCount);
        EncryptedPlayerPrefs.SetInt("useShieldItemCount", playerInfo.UseShieldItemCount);
        EncryptedPlayerPrefs.SetInt("useDoubleGoldCoinItemCount", playerInfo.UseDoubleGoldCoinItemCount);
        EncryptedPlayerPrefs.SetInt("onceRunDistanceIndex", playerInfo.OnceRunDistanceIndex);
        EncryptedPlayerPrefs.SetInt("onceDownIndex", playerInfo.OnceDownIndex);
        EncryptedPlayerPrefs.SetInt("onceJumpIndex", playerInfo.OnceJumpIndex);
        EncryptedPlayerPrefs.SetInt("onceGetGoldCoinIndex", playerInfo.OnceGetGoldCoinIndex);
        EncryptedPlayerPrefs.SetInt("onceGetScoreIndex", playerInfo.OnceGetScoreIndex);
        EncryptedPlayerPrefs.SetString("oldDateStr", playerInfo.OldDateStr);
        EncryptedPlayerPrefs.SetInt("isFirstRelive", playerInfo.IsFirstRelive);
        EncryptedPlayerPrefs.SetInt("allPlayerCount", AllPlayerCount);
        EncryptedPlayerPrefs.SetString("firstFive", firstFiveString);
        EncryptedPlayerPrefs.SetInt("isFirstResetNickName", playerInfo.IsFirstResetNickName);

        //2013_12_03_added
        EncryptedPlayerPrefs.SetInt("isBuyZhiZunDaoJuLiBao", playerInfo.IsBuyZhiZunDaoJuLiBao);
        EncryptedPlayerPrefs.SetInt("todayPlayGameTimes", playerInfo.TodayPlayGameTimes);
        EncryptedPlayerPrefs.SetInt("isBuyYangYangFuZhuang", playerInfo.IsBuyYangYangFuZhuang);
        EncryptedPlayerPrefs.SetInt("isBuyCunZhangZhuFu", playerInfo.IsBuyCunZhangZhuFu);

        // 2013_12_4_added
        EncryptedPlayerPrefs.SetInt("isGetDailyQuestPrize", playerInfo.IsGetDailyQuestPrize);
        EncryptedPlayerPrefs.SetInt("nowTitleId", playerInfo.NowTitleId);

        //2013_12_5_added
        EncryptedPlayerPrefs.SetInt("isGetGreetingPrize", playerInfo.IsGetGreetingPrize);
        EncryptedPlayerPrefs.SetInt("collectionCount", playerInfo.CollectionCount);

        //2013_12_6_added
        EncryptedPlayerPrefs.SetInt("resetNickNameTimes", playerInfo.ResetNickNameTimes);
        EncryptedPlayerPrefs.SetInt("isFirstPlayWuJinModelEveryday", playerInfo.IsFirstPlayWuJinModelEveryday);
        EncryptedPlayerPrefs.SetInt("isNewPlayerFirstPlayWuJinModel", playerInfo.IsNewPlayerFirstPlayWuJinModel);
        EncryptedPlayerPrefs.SetInt("isFirstPlayBossLevelEveryday", playerInfo.IsFirstPlayBossLevelEveryday);
        EncryptedPlayerPrefs.SetInt("isGet360LoginPrize", playerInfo.IsGet360LoginPrize);
        EncryptedPlayerPrefs.SetInt("isGetEveryDaySharePrize", playerInfo.IsGetEveryDaySharePrize);
        EncryptedPlayerPrefs.SetInt("isFirstPlayNewVersion", playerInfo.IsFirstPlayNewVersion);
    }

    /// <summary>
    /// Overlays stored values on the session: each PlayerInfo field comes from its key with a
    /// default used when the key is missing, then every list is reloaded from its per-entry keys.
    /// It reads only, with no writes.
    /// </summary>
    private void getSessionFromDataBase() {
        //guide
        firstFiveString = EncryptedPlayerPrefs.GetString("firstFive", "12345");

        playerInfo.PlayerId = EncryptedPlayerPrefs.GetInt("playerId", 0);

        // When no name is stored, the config alert text with id 12028 is used as the default.
        playerInfo.PlayerName = WWW.UnEscapeURL(EncryptedPlayerPrefs.GetString("playerName", ConfigContext.GetInstance().GetAlertTextById(12028).getText()));

        // Some counts default to 1 rather than 0, and the IsFirst* flags default to 1, meaning the
        // event has not happened yet.
        playerInfo.PlayerLevel = EncryptedPlayerPrefs.GetInt("playerLevel", 1);
        playerInfo.MaxGoldCoinCount = EncryptedPlayerPrefs.GetInt("maxGoldCoinCount", 1);
        playerInfo.MaxGoldCoinCountPre = EncryptedPlayerPrefs.GetInt("maxGoldCoinCountPre", 1);
        playerInfo.TotalGoldCoinCount = EncryptedPlayerPrefs.GetInt("totalGoldCoinCount", 0);
        playerInfo.TotalCount = EncryptedPlayerPrefs.GetInt("totalCount", 0);

        playerInfo.MaxCount = EncryptedPlayerPrefs.GetInt("maxCount", 0);

        playerInfo.TodayHighScore = EncryptedPlayerPrefs.GetInt("todayHighScore", 0);
        playerInfo.TotalDistance = EncryptedPlayerPrefs.GetInt("totalDistance", 0);
        this.PlayerInfo.NewPlayerGideCount = EncryptedPlayerPrefs.GetInt("newPlayerGideCount", 0);
        playerInfo.MaxDistance = EncryptedPlayerPrefs.GetInt("maxDistance", 0);
        playerInfo.TotalJumpCount = EncryptedPlayerPrefs.GetInt("totalJumpCount", 0);
        playerInfo.MaxJumpCount = EncryptedPlayerPrefs.GetInt("maxJumpCount", 0);
        playerInfo.TotalDownCount = EncryptedPlayerPrefs.GetInt("totalDownCount", 0);
        playerInfo.MaxDownCount = EncryptedPlayerPrefs.GetInt("maxDownCount", 1);
        playerInfo.ReliveCount = EncryptedPlayerPrefs.GetInt("reliveCount", 0);
        playerInfo.RoleUnlockCount = EncryptedPlayerPrefs.GetInt("roleUnlockCount", 1);

        playerInfo.IsFirstGame = EncryptedPlayerPrefs.GetInt("isFirstGame", 1);
        playerInfo.IsFirstPlayGame = EncryptedPlayerPrefs.GetInt("isFirstPlayGame", 1);
        playerInfo.IsFirstInitGame = EncryptedPlayerPrefs.GetInt("isFirstInitGame", 1);
        playerInfo.IsFirstEnterBossLevel = EncryptedPlayerPrefs.GetInt("isFirstEnterBossLevel", 1);
        playerInfo.IsSignIn = EncryptedPlayerPrefs.GetInt("isSignIn", 0);
        playerInfo.SignInDays = EncryptedPlayerPrefs.GetInt("signInDays", 0);

        // Defaults to the config weight sum, which is why the constructor computes TotalWeight
        // before calling this method.
        playerInfo.TotalWeight = EncryptedPlayerPrefs.GetInt("totalWeight", TotalWeight);
        playerInfo.LuckDrawTimes = EncryptedPlayerPrefs.GetInt("luckDrawTimes", 0);
        playerInfo.PlayerExp = EncryptedPlayerPrefs.GetInt("playerExp", 0);

        playerInfo.IsPlayAudio = EncryptedPlayerPrefs.GetInt("isPlayAudio", 1);
        playerInfo.IsPlayVoice = EncryptedPlayerPrefs.GetInt("isPlayVoice", 1);

        playerInfo.IsFinishGuide = EncryptedPlayerPrefs.GetInt("isFinishGuide", 0);
        playerInfo.IsFinishStartGameGuide = EncryptedPlayerPrefs.GetInt("isFinishStartGameGuide", 0);
        playerInfo.IsFinishLuckDrawGuide = EncryptedPlayerPrefs.GetInt("isFinishLuckDrawGuide", 0);
        playerInfo.IsFinishActivityGuide = EncryptedPlayerPrefs.GetInt("isFinishActivityGuide", 0);
        this.PlayerInfo.IsFinishNonCompulsoryUpgradeGuide = EncryptedPlayerPrefs.GetInt("isFinishNonCompulsoryUpgradeGuide", 0);
        this.PlayerInfo.IsFinishNonComuplsoryLuckDraw = EncryptedPlayerPrefs.GetInt("isFinishNonComuplsoryLuckDraw", 0);
        playerInfo.IsFinishFreeLuckDrawEveryDay = EncryptedPlayerPrefs.GetInt("isFinishFreeLuckDrawEveryDay", 0);
        this.PlayerInfo.IsTeShuYouHuiLiBaoBuyTimes = EncryptedPlayerPrefs.GetInt("isTeShuYouHuiLiBaoBuyTimes", 0);
        playerInfo.TotalKillBossCount = EncryptedPlayerPrefs.GetInt("totalKillBossCount", 0);
        playerInfo.RoleFullLvCount = EncryptedPlayerPrefs.GetInt("roleFullLvCount", 0);
        playerInfo.GameTimesCount = EncryptedPlayerPrefs.GetInt("gameTimesCount", 0);
        playerInfo.SignInDaysCount = EncryptedPlayerPrefs.GetInt("signInDaysCount", 0);
        playerInfo.BuyMixItemsCount = EncryptedPlayerPrefs.GetInt("buyMixItemsCount", 0);
        playerInfo.BuyWingItemCount = EncryptedPlayerPrefs.GetInt("buyWingItemCount", 0);
        playerInfo.BuyMangetItemCount = EncryptedPlayerPrefs.GetInt("buyMangetItemCount", 0);
        playerInfo.BuyShieldItemCount = EncryptedPlayerPrefs.GetInt("buyShieldItemCount", 0);
        playerInfo.BuyDoubleGoldCoinItemCount = EncryptedPlayerPrefs.GetInt("buyDoubleGoldCoinItemCount", 0);
        playerInfo.UseWingItemCount = EncryptedPlayerPrefs.GetInt("useWingItemCount", 0);
        playerInfo.UseMangetItemCount = EncryptedPlayerPrefs.GetInt("useMangetItemCount", 0);
        playerInfo.UseShieldItemCount = EncryptedPlayerPrefs.GetInt("useShieldItemCount", 0);
        playerInfo.UseDoubleGoldCoinItemCount = EncryptedPlayerPrefs.GetInt("useDoubleGoldCoinItemCount", 0);
        playerInfo.OnceRunDistanceIndex = EncryptedPlayerPrefs.GetInt("onceRunDistanceIndex", 0);
        playerInfo.OnceDownIndex = EncryptedPlayerPrefs.GetInt("onceDownIndex", 0);
        playerInfo.OnceJumpIndex = EncryptedPlayerPrefs.GetInt("onceJumpIndex", 0);
        playerInfo.OnceGetGoldCoinIndex = EncryptedPlayerPrefs.GetInt("onceGetGoldCoinIndex", 0);
        playerInfo.OnceGetScoreIndex = EncryptedPlayerPrefs.GetInt("onceGetScoreIndex", 0);
        playerInfo.OldDateStr = EncryptedPlayerPrefs.GetString("oldDateStr", "2010/01/01");
        playerInfo.IsFirstRelive = EncryptedPlayerPrefs.GetInt("isFirstRelive", 0);
        playerInfo.IsFirstResetNickName = EncryptedPlayerPrefs.GetInt("isFirstResetNickName", 1);

        //2013_12_03 added
        playerInfo.IsBuyZhiZunDaoJuLiBao = EncryptedPlayerPrefs.GetInt("isBuyZhiZunDaoJuLiBao", 0);
        playerInfo.TodayPlayGameTimes = EncryptedPlayerPrefs.GetInt("todayPlayGameTimes", 0);
        playerInfo.IsBuyYangYangFuZhuang = EncryptedPlayerPrefs.GetInt("isBuyYangYangFuZhuang", 0);
        playerInfo.IsBuyCunZhangZhuFu = EncryptedPlayerPrefs.GetInt("isBuyCunZhangZhuFu", 0);

        // 2013_12_4_added
        playerInfo.IsGetDailyQuestPrize = EncryptedPlayerPrefs.GetInt("isGetDailyQuestPrize", 0);
        playerInfo.NowTitleId = EncryptedPlayerPrefs.GetInt("nowTitleId", 0);

        //2013_12_5_added
        playerInfo.IsGetGreetingPrize = EncryptedPlayerPrefs.GetInt("isGetGreetingPrize", 0);
        playerInfo.CollectionCount = EncryptedPlayerPrefs.GetInt("collectionCount", 0);
        //2013_12_6_added
        playerInfo.ResetNickNameTimes = EncryptedPlayerPrefs.GetInt("resetNickNameTimes", 0);
        playerInfo.IsFirstPlayWuJinModelEveryday = EncryptedPlayerPrefs.GetInt("isFirstPlayWuJinModelEveryday", 0);
        playerInfo.IsNewPlayerFirstPlayWuJinModel = EncryptedPlayerPrefs.GetInt("isNewPlayerFirstPlayWuJinModel", 0);
        playerInfo.IsFirstPlayBossLevelEveryday = EncryptedPlayerPrefs.GetInt("isFirstPlayBossLevelEveryday", 0);
        playerInfo.IsGet360LoginPrize = EncryptedPlayerPrefs.GetInt("isGet360LoginPrize", 0);
        playerInfo.IsGetEveryDaySharePrize = EncryptedPlayerPrefs.GetInt("isGetEveryDaySharePrize", 0);
        playerInfo.IsFirstPlayNewVersion = EncryptedPlayerPrefs.GetInt("isFirstPlayNewVersion", 0);
        //获取活动信息
        getSessionActivityData();
        //获取成就信息
        getSessionAchieveData();
        //获取道具信息
        getSessionItemData();
        //获取抽奖信息
        getSessionLuckDrawData();
        //获取英雄信息
        getSessionHeroData();
        // The daily-quest, greeting, collection, sign-in, clothes and risk-level lists keep their
        // config entry when no stored JSON exists for it.
        getSessionDailyQuestData();
        getSessionGreetingValueData();
        getSessionCollectionData();
        getSessionSignInData();
        getSessionClothesData();
        getSessionRiskLevelData();

        // Falls back to the field's starting value when no count is stored.
        AllPlayerCount = EncryptedPlayerPrefs.GetInt("allPlayerCount", 1000000);
    }


    //Activity开始

    /// <summary>
    /// 从本地存储中读取活动数据
    /// </summary>
    private void getSessionActivityData() {
        // The default for each key is the model's own current JSON, so a missing key yields the
        // same model parsed back from its JSON; the rebuilt list replaces the field, so references
        // taken before the call stay on the old list.
        List<ActivityModel> oldactivityList = new List<ActivityModel>();
        for (int i = 0; i < activityList.Count; i++) {
            string str = EncryptedPlayerPrefs.GetString(activityList[i].Id.ToString(), JSONUtil.OneObjectToJsonData(activityList[i]));
            oldactivityList.Add(JSONUtil.JsonToActivityModel(str));
        }
        activityList = oldactivityList;
    }

    /// <summary>
    /// 本地保存活动信息
    /// </summary>
    /// <param name="model"></param>
    private void saveSessionActivityData(ActivityModel model) {
        // Activities, achievements, items, luck draws and heroes are all keyed by the bare id
        // string, so their ids share one key space in EncryptedPlayerPrefs.
        EncryptedPlayerPrefs.SetString(model.Id.ToString(), JSONUtil.OneObjectToJsonData(model));
    }

    //Achieve 开始
    /// <summary>
    /// 获取成就Model列表,从本地存储的数据中查找成就
    /// </summary>
    private void getSessionAchieveData() {
        List<AchieveModel> oldachieveList = new List<AchieveModel>();
        for (int i = 0; i < achieveList.Count; i++) {
            // Same rebuild as for activities: a missing key yields the model parsed back from its
            // own JSON.
            string str = EncryptedPlayerPrefs.GetString(achieveList[i].Id.ToString(), JSONUtil.OneObjectToJsonData(achieveList[i]));
            oldachieveList.Add(JSONUtil.JsonToAchieveModel(str));
        }
        achieveList = oldachieveList;
    }

    /// <summary>
    /// 本地保存成就信息
    /// </summary>
    private void saveSessionAchieveData(AchieveModel model) {
        EncryptedPlayerPrefs.SetString(model.Id.ToString(), JSONUtil.OneObjectToJsonData(model));
    }


    /// <summary>
    /// Writes every achievement model plus the total and once counters that SaveAchieveTotalInfo
    /// changes without writing, so a call after a run persists them all.
    /// </summary>
    private void saveAllSessionAchieveData() {
        for (int i = 0; i < achieveList.Count; i++) {
            saveSessionAchieveData(achieveList[i]);
        }
        EncryptedPlayerPrefs.SetInt("onceRunDistanceIndex", playerInfo.OnceRunDistanceIndex);
        EncryptedPlayerPrefs.SetInt("onceDownIndex", playerInfo.OnceDownIndex);
        EncryptedPlayerPrefs.SetInt("onceJumpIndex", playerInfo.OnceJumpIndex);
        EncryptedPlayerPrefs.SetInt("onceGetGoldCoinIndex", playerInfo.OnceGetGoldCoinIndex);
        EncryptedPlayerPrefs.SetInt("onceGetScoreIndex", playerInfo.OnceGetScoreIndex);
        ////-------
        EncryptedPlayerPrefs.SetInt("totalDistance", playerInfo.TotalDistance);
        EncryptedPlayerPrefs.SetInt("newPlayerGideCount", playerInfo.NewPlayerGideCount);

        EncryptedPlayerPrefs.SetInt("totalDownCount", playerInfo.TotalDownCount);
        EncryptedPlayerPrefs.SetInt("totalJumpCount", playerInfo.TotalJumpCount);
        EncryptedPlayerPrefs.SetInt("totalKillBossCount", playerInfo.TotalKillBossCount);
        EncryptedPlayerPrefs.SetInt("totalGoldCoinCount", playerInfo.TotalGoldCoinCount);
        EncryptedPlayerPrefs.SetInt("reliveCount", playerInfo.ReliveCount);
        EncryptedPlayerPrefs.SetInt("gameTimesCount", playerInfo.GameTimesCount);
        EncryptedPlayerPrefs.SetInt("useWingItemCount", playerInfo.UseWingItemCount);
        EncryptedPlayerPrefs.SetInt("useMangetItemCount", playerInfo.UseMangetItemCount);
        EncryptedPlayerPrefs.SetInt("useShieldItemCount", playerInfo.UseShieldItemCount);
        EncryptedPlayerPrefs.SetInt("useDoubleGoldCoinItemCount", playerInfo.UseDoubleGoldCoinItemCount);
    }

    //Achieve结束

    //Item部分
    //Item开始

    /// <summary>
    /// 获取道具Model列表,从本地存储的数据中查找道具，返回的是添加了数量的道具
    /// </summary>
    private void getSessionItemData() {
        // Same rebuild pattern, keyed by the item's id.
        List<ItemModel> olditemList = new List<ItemModel>();
        for (int i = 0; i < itemList.Count; i++) {
            string str = EncryptedPlayerPrefs.GetString(itemList[i].id.ToString(), JSONUtil.OneObjectToJsonData(itemList[i]));
            olditemList.Add(JSONUtil.JsonToItemModel(str));
        }
        itemList = olditemList;
    }

    /// <summary>
    /// 添加金币和钻石
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="count"></param>
    public void SaveItemCount(int itemId, int count) {
        // Passes the item's current count and the given count to MyIntAndFloatUtil.SetIntToFloat,
        // keeps the result as the new count, and writes the item; an unknown id changes nothing.
        for (int i = 0; i < itemList.Count; i++) {
            if (itemList[i].id == itemId) {
                itemList[i].count = MyIntAndFloatUtil.SetIntToFloat(itemList[i].count, count);
                saveSessionItemData(itemList[i], false);
                break;
            }
        }
    }

    /// <summary>
    /// 保存道具到本地
    /// </summary>
    /// <param name="model"></param>
    private void saveSessionItemData(ItemModel model, bool isFirst) {
        // Stores the item's JSON under its bare id.
        string baseStr = JSONUtil.OneObjectToJsonData(model);
        EncryptedPlayerPrefs.SetString(model.id.ToString(), baseStr);
        EncryptedPlayerPrefs.GetString(model.id.ToString(), string.Empty);
    }

    /// <summary>
    /// Chooses the stored digest that matches the item id, then compares it with
    /// EncryptUtil.EncryptDES of the item's JSON keyed by the device id; true only on an exact
    /// match.
    /// </summary>
    private bool CheckData(ItemModel model) {
        string jsonStr = JSONUtil.OneObjectToJsonData(model);
        string md5 = null;
        if (model.id == GoldCoinItemId) {
            md5 = md5GoldCoin;
        }
        if (model.id == DiamondItemId) {
            md5 = md5Diamand;
        }
        if (model.id == WingtItemId) {
            md5 = md5Wing;
        }
        if (model.id == MengetItemId) {
            md5 = md5Magent;
        }
        if (model.id == ShieldItemId) {
            md5 = md5Shield;
        }
        if (model.id == DoubleGoldCoinItemId) {
            md5 = md5DoubleGoldCoin;
        }
        if (md5.Equals(EncryptUtil.EncryptDES(jsonStr, deviceid))) {
            return true;
        } else {
            return false;
        }
    }

    //Hide--
    public string GetEncryDataByModelId(int id) {
        // Returns whatever text is stored under the id's key, or an empty string when absent.
        return EncryptedPlayerPrefs.GetString(id.ToString(), string.Empty);
    }

    /// <summary>
    /// 根据道具ID获取Model
    /// </summary>
    public ItemModel GetItemModelById(int toolsId) {
        // Linear search by id; logs and returns null when nothing matches.
        for (int i = 0; i < itemList.Count; i++) {
            if (itemList[i].id == toolsId) {
                return itemList[i];
            }
        }
        Debug.Log("can not find the item that id = " + toolsId);
        return null;
    }
    //道具结束
    //抽奖Start

    /// <summary>
    /// 获取抽奖Model列表,从本地存储的数据中查找抽奖，返回的是添加了数量的抽奖
    /// </summary>
    private void getSessionLuckDrawData() {
        // Same rebuild pattern, keyed by the luck-draw id.
        List<LuckDrawModel> oldLuckDrawList = new List<LuckDrawModel>();
        for (int i = 0; i < luckDrawList.Count; i++) {
            string str = EncryptedPlayerPrefs.GetString(luckDrawList[i].Id.ToString(), JSONUtil.OneObjectToJsonData(luckDrawList[i]));
            oldLuckDrawList.Add(JSONUtil.JsonToLuckDrawModel(str));
        }
        luckDrawList = oldLuckDrawList;
    }

    /// <summary>
    /// 保存抽奖到本地
    /// </summary>
    private void saveSessionLuckDrawData(LuckDrawModel model) {
        EncryptedPlayerPrefs.SetString(model.Id.ToString(), JSONUtil.OneObjectToJsonData(model));
    }
    //抽奖结束

    //人物部分
    //Hero开始

    /// <summary>
    /// 获取Hero列表数据从本地存储
    /// </summary>
    private void getSessionHeroData() {
        // Same rebuild pattern, keyed by the hero id.
        List<HeroModel> oldHeroList = new List<HeroModel>();
        for (int i = 0; i < heroList.Count; i++) {
            string str = EncryptedPlayerPrefs.GetString(heroList[i].Id.ToString(), JSONUtil.OneObjectToJsonData(heroList[i]));
            oldHeroList.Add(JSONUtil.JsonToHeroModel(str));
        }
        heroList = oldHeroList;
    }

    /// <summary>
    /// 本地保存英雄信息
    /// </summary>
    /// <param name="model"></param>
    private void saveSessionHeroData(HeroModel model) {
        // Heroes share the bare-id key space with the other tables saved this way.
        EncryptedPlayerPrefs.SetString(model.Id.ToString(), JSONUtil.OneObjectToJsonData(model));
    }

    //Hero结束
    //Guide
    public float RemainTime {
        get {
            return remainTime;
        }
        set {
            remainTime = value;
        }
    }

    public bool ShowStartGameSetting {
        get {
            return showStartGameSetting;
        }
        set {
            showStartGameSetting = value;
        }
    }

    public int IsEveryTimeFirstRelive {
        get {
            return isEveryTimeFirstRelive;
        }
        set {
            isEveryTimeFirstRelive = value;
        }
    }

    public bool IsGetMagent {
        get {
            return isGetMagent;
        }
        set {
            isGetMagent = value;
        }
    }

    public bool IsGetWing {
        get {
            return isGetWing;
        }
        set {
            isGetWing = value;
        }
    }

    public bool IsGetShield {
        get {
            return isGetShield;
        }
        set {
            isGetShield = value;
        }
    }

    public bool IsTile11 {
        get {
            return isTile11;
        }
        set {
            isTile11 = value;
        }
    }

    /// <summary>
    /// Parses each list and the PlayerInfo record from NetWorkData, adds config heroes and clothes
    /// missing from the parsed data, saves everything, then reloads from storage. Daily quests,
    /// greetings and collections are not part of this replacement.
    /// </summary>
    public void SyncNetWorkData() {
        if (NetWorkData != null) {
            heroList = JSONUtil.JSONToHeroModel(NetWorkData);
            // Runs right after the heroes are parsed, so heroes that exist in config but not in
            // the network data are appended before anything is saved.
            AddNewHero();
            luckDrawList = JSONUtil.JSONToLuckDrawModel(NetWorkData);
            playerInfo = JSONUtil.JSONToPlayerInfo(NetWorkData);
            itemList = JSONUtil.JSONToItemModel(NetWorkData);
            achieveList = JSONUtil.JSONToAchieves(NetWorkData);
            activityList = JSONUtil.JSONToActivity(NetWorkData);
            clothesList = JSONUtil.JSONToClothesList(NetWorkData);
            AddNewClothes();
            riskLevelList = JSONUtil.JSONToRiskLevelList(NetWorkData);
            signInModelList = JSONUtil.JSONToSignInList(NetWorkData);

            // The save must come before the reload; reloading first would overwrite the parsed
            // network values with older stored ones.
            SaveSession();
            getSessionFromDataBase();
            // nickName follows the loaded record, so a later SaveNickName keeps the synced name.
            nickName = playerInfo.PlayerName;
        } else {
            Debug.Log("NetWork Data is null!!");
        }
    }

    //装备拆分
    private void AddNewClothes() {
        // Appends every config clothes entry whose id is absent from clothesList, keeping existing
        // entries and their saved state untouched. Example: config ids 1, 2, 3 with 1 and 3
        // present appends entry 2.
        List<ClothesModel> allClothesList = ConfigContext.GetInstance().GetClothesList();
        List<ClothesModel> addList = new List<ClothesModel>();
        for (int i = 0; i < allClothesList.Count; i++) {
            bool isNewClothes = true;
            for (int j = 0; j < clothesList.Count; j++) {
                if (clothesList[j].Id == allClothesList[i].Id) {
                    isNewClothes = false;
                    break;
                }
            }
            if (isNewClothes) {
                addList.Add(allClothesList[i]);
            }
        }
        for (int k = 0; k < addList.Count; k++) {
            Debug.Log("new cloths-->" + addList[k].Id);
            clothesList.Add(addList[k]);
        }
    }

    /// <summary>
    /// 为了解决走网络数据难免丢角色数据的问题，检测一下是不是丢数据，如果丢了，添加新数据到角色数组里。
    /// </summary>
    private void AddNewHero() {
        // Same check as AddNewClothes, applied to heroes: config heroes missing from heroList are
        // appended with their config values.
        List<HeroModel> allHeroList = ConfigContext.GetInstance().GetHeroList();
        List<HeroModel> addList = new List<HeroModel>();
        for (int i = 0; i < allHeroList.Count; i++) {
            bool isNewHero = true;
            for (int j = 0; j < heroList.Count; j++) {
                if (heroList[j].Id == allHeroList[i].Id) {
                    isNewHero = false;
                    break;
                }
            }
            if (isNewHero) {
                addList.Add(allHeroList[i]);
            }
        }
        for (int k = 0; k < addList.Count; k++) {
            Debug.Log("new Hero-->" + addList[k].Id);
            heroList.Add(addList[k]);
        }
    }

    /// <summary>
    /// 重置hero的血量
    /// </summary>
    public void RestHeroHps() {
        // Sets each hero's HP to the value configured for its current level and writes every hero.
        for (int i = 0; i < heroList.Count; i++) {
            HeroLvModel heroModel = ConfigContext.GetInstance().GetHeroLvByLv(heroList[i].Level);
            heroList[i].HP = heroModel.HP;
            saveSessionHeroData(heroList[i]);
        }
    }

    public void SaveFirstInitGameFinish() {
        // Flag goes from 1 (first run not done) to 0.
        playerInfo.IsFirstInitGame = 0;
        EncryptedPlayerPrefs.SetInt("isFirstInitGame", playerInfo.IsFirstInitGame);
    }

    public void SaveIsFirstEnterBossLevel() {
        playerInfo.IsFirstEnterBossLevel = 0;
        EncryptedPlayerPrefs.SetInt("isFirstEnterBossLevel", playerInfo.IsFirstEnterBossLevel);
    }

    /// <summary>
    /// 保存首次游戏
    /// </summary>
    public void SaveFirstGameFinish() {
        playerInfo.IsFirstGame = 0;
        EncryptedPlayerPrefs.SetInt("isFirstGame", playerInfo.IsFirstGame);
    }

    /// <summary>
    /// Plain property; SaveTotalUserCount is the path that also persists it.
    /// </summary>
    public int AllPlayerCount {
        get { return allPlayerCount; }
        set {
            allPlayerCount = value;
        }
    }

    public void SaveTotalUserCount(int count) {
        AllPlayerCount = count;
        EncryptedPlayerPrefs.SetInt("allPlayerCount", AllPlayerCount);
    }

    public string NetWorkData {

        get { return netWorkData; }
        set { netWorkData = value; }
    }

    public bool IsFirstGuide {
        get { return isFirstGuide; }
        set { isFirstGuide = value; }
    }

    public bool IsGuide {
        get { return isGuide; }
        set { isGuide = value; }
    }

    public bool IsGuideThrough {
        get { return isGuideThrough; }
        set { isGuideThrough = value; }
    }

    public bool IsFromGamePlayToMainMenu {
        get { return isFromGamePlayToMainMenu; }
        set { isFromGamePlayToMainMenu = value; }
    }

    /// <summary>
    /// 获取首次引导的掉落的具体物品，如果为null则为不掉落
    /// </summary>
    /// <returns></returns>
    public List<char> GetFirstFive() {
        // Reads the stored string afresh and returns its characters; if any character is '0' the
        // method returns null, meaning nothing drops. "12345" gives five items, while "0" and
        // "120" both give null.
        firstFiveString = EncryptedPlayerPrefs.GetString("firstFive", "12345");
        List<char> list = new List<char>();
        char[] temp = firstFiveString.ToCharArray();
        for (int i = 0; i < temp.Length; i++) {
            if (temp[i] == '0') {
                return null;
            }
            list.Add(temp[i]);
        }
        return list;
    }

    /// <summary>
    /// 保存引导中生成的物品
    /// </summary>
    /// <param name="firstFiveList"></param>
    public void SaveFirstFive(List<char> firstFiveList) {
        // A null or empty list stores "0", the no-drop marker that GetFirstFive returns as null;
        // otherwise each character is written in order.
        StringBuilder sb = new StringBuilder();
        if (firstFiveList == null || firstFiveList.Count == 0) {
            firstFiveString = "0";
        } else {
            for (int i = 0; i < firstFiveList.Count; i++) {
                sb.Append(firstFiveList[i].ToString());
            }
            firstFiveString = sb.ToString();
        }
        EncryptedPlayerPrefs.SetString("firstFive", firstFiveString);
    }

    /// <summary>
    /// 重置引导中生成的物品
    /// </summary>
    public void ResetFirstFive() {
        // Restores the default "12345" both in memory and in storage.
        firstFiveString = "12345";
        EncryptedPlayerPrefs.SetString("firstFive", firstFiveString);
    }

    public void SavePlayerId(int idStr) {
        // Stores the id as an int under "playerId".
        playerInfo.PlayerId = idStr;
        EncryptedPlayerPrefs.SetInt("playerId", playerInfo.PlayerId);
    }

    /// <summary>
    /// When the first slot "dailyQuest_0" is absent, a random three-quest set is drawn; otherwise
    /// the normal set is fetched, and each slot that has stored JSON replaces the config entry at
    /// that position.
    /// </summary>
    private void getSessionDailyQuestData() {
        string str = EncryptedPlayerPrefs.GetString("dailyQuest_" + 0, null);
        if (str == null) {
            dailyQuest3List = ConfigContext.GetInstance().GetRandomThreeTypeDailyQuestList();
        } else {
            dailyQuest3List = ConfigContext.GetInstance().GetNormalThreeTypeDailyQuestList();
        }
        List<DailyQusetModel> oldDailyQusetList = new List<DailyQusetModel>();
        for (int i = 0; i < dailyQuest3List.Count; i++) {
            string str2 = EncryptedPlayerPrefs.GetString("dailyQuest_" + i, null);
            if (str2 == null) {
                oldDailyQusetList.Add(dailyQuest3List[i]);
            } else {
                oldDailyQusetList.Add(JSONUtil.JsonToDailyQuestModel(str2));
            }
        }
        dailyQuest3List = oldDailyQusetList;
    }

    private void saveSessionDailyQuestData(DailyQusetModel model, int index) {
        // Daily quests are saved by position, so slot 0 is always "dailyQuest_0" whatever quest
        // occupies it.
        EncryptedPlayerPrefs.SetString("dailyQuest_" + index, JSONUtil.OneObjectToJsonData(model));
    }

    public List<DailyQusetModel> GetDailyQuest3List() {
        if (dailyQuest3List == null || dailyQuest3List.Count == 0) {
            Debug.Log("All dailyQuest3List data is null!!!");
            return null;
        }
        return dailyQuest3List;
    }

    public void ResetDailyQuest() {
        // Draws a new random set, overwrites all slots, and clears the daily prize flag.
        dailyQuest3List = ConfigContext.GetInstance().GetRandomThreeTypeDailyQuestList();
        for (int i = 0; i < dailyQuest3List.Count; i++) {
            saveSessionDailyQuestData(dailyQuest3List[i], i);
        }

        playerInfo.IsGetDailyQuestPrize = 0;
        EncryptedPlayerPrefs.SetInt("isGetDailyQuestPrize", playerInfo.IsGetDailyQuestPrize);
    }

    /// <summary>
    /// Writes the list passed in, by position, without replacing dailyQuest3List; the parameter
    /// hides the field of the same name.
    /// </summary>
    public void SaveDailyQuestToLocalData(List<DailyQusetModel> dailyQuest3List) {
        for (int i = 0; i < dailyQuest3List.Count; i++) {
            saveSessionDailyQuestData(dailyQuest3List[i], i);
        }
    }

    public void SaveHaveGetDailyQuestPrize() {
        // Sets the daily prize flag to 1 (claimed); ResetDailyQuest sets it back to 0.
        playerInfo.IsGetDailyQuestPrize = 1;
        EncryptedPlayerPrefs.SetInt("isGetDailyQuestPrize", playerInfo.IsGetDailyQuestPrize);
    }

    public void ChangePlayerTitle(string titles) {

    }

    public void SaveAchieveModelIsSelect(int id) {
        // Stores the achievement id as the selected title.
        playerInfo.NowTitleId = id;
        EncryptedPlayerPrefs.SetInt("nowTitleId", playerInfo.NowTitleId);
    }

    /// <summary>
    /// Keys are prefixed with "greetingValue_"; a missing key keeps the config model rather than a
    /// copy.
    /// </summary>
    private void getSessionGreetingValueData() {
        List<GreetingValueModel> oldGreetingValueList = new List<GreetingValueModel>();
        for (int i = 0; i < greetingValueList.Count; i++) {
            string str = EncryptedPlayerPrefs.GetString("greetingValue_" + greetingValueList[i].Id.ToString(), null);
            if (str == null) {
                oldGreetingValueList.Add(greetingValueList[i]);
            } else {
                oldGreetingValueList.Add(JSONUtil.JsonToGreetingValueModel(str));
            }
        }
        greetingValueList = oldGreetingValueList;
    }

    private void saveSessionGreetingValueData(GreetingValueModel model) {
        string str = JSONUtil.OneObjectToJsonData(model);
        EncryptedPlayerPrefs.SetString("greetingValue_" + model.Id.ToString(), str);
    }

    public List<GreetingValueModel> GetGreetingValueList() {
        if (greetingValueList == null || greetingValueList.Count == 0) {
            Debug.Log("All greetingValueList data is null!!!");
            return null;
        }
        return greetingValueList;
    }

    /// <summary>
    /// Uses the activity list while NowActivityId is non-zero and the normal list otherwise; either
    /// path logs and returns null on an empty list or an unknown id.
    /// </summary>
    public GreetingValueModel GetGreetingModelById(int id) {
        if (nowActivityId != 0) {
            if (greetingValueModelForActivity == null || greetingValueModelForActivity.Count == 0) {
                Debug.Log("All greetingValueList data is null!!!");
                return null;
            }
            for (int i = 0; i < greetingValueModelForActivity.Count; i++) {
                if (greetingValueModelForActivity[i].Id == id) {
                    return greetingValueModelForActivity[i];
                }
            }
        } else {
            if (greetingValueList == null || greetingValueList.Count == 0) {
                Debug.Log("All greetingValueList data is null!!!");
                return null;
            }
            for (int i = 0; i < greetingValueList.Count; i++) {
                if (greetingValueList[i].Id == id) {
                    return greetingValueList[i];
                }
            }
        }

        Debug.Log("can not find GreetingValueModel that id==" + id);
        return null;
    }

    /// <summary>
    /// Draws a new random greeting set, clears every IsGetThis flag, writes each entry, and clears
    /// the greeting prize flag.
    /// </summary>
    public void ResetGreetingData() {
        greetingValueList = ConfigContext.GetInstance().getRandomGreetingValueList();
        for (int i = 0; i < greetingValueList.Count; i++) {
            greetingValueList[i].IsGetThis = 0;
            saveSessionGreetingValueData(greetingValueList[i]);
        }
        playerInfo.IsGetGreetingPrize = 0;
        EncryptedPlayerPrefs.SetInt("isGetGreetingPrize", playerInfo.IsGetGreetingPrize);
    }

    public void SaveHaveGetGreetingPrize() {
        playerInfo.IsGetGreetingPrize = 1;
        EncryptedPlayerPrefs.SetInt("isGetGreetingPrize", playerInfo.IsGetGreetingPrize);
    }

    /// <summary>
    /// Counts entries whose IsGetThis is 1.
    /// </summary>
    public int GetHaveFinishGreetingCount() {
        int count = 0;
        for (int i = 0; i < greetingValueList.Count; i++) {
            if (greetingValueList[i].IsGetThis == 1) {
                count++;
            }
        }
        return count;
    }

    public int GetGreetingValueTotalCount() {
        return greetingValueList.Count;
    }

    /// <summary>
    /// Returns the Type of the first entry, or 0 when the list is empty.
    /// </summary>
    public int GetGreetingValueType() {
        if (greetingValueList == null || greetingValueList.Count == 0) {
            Debug.Log("All greetingValueList data is null!!!");
            return 0;
        }
        return greetingValueList[0].Type;
    }

    /// <summary>
    /// True only when every entry has IsGetThis other than 0; an empty list gives false.
    /// </summary>
    public bool IsFinishGreetingCollection() {
        if (greetingValueList == null || greetingValueList.Count == 0) {
            Debug.Log("All greetingValueList data is null!!!");
            return false;
        }
        for (int i = 0; i < greetingValueList.Count; i++) {
            if (greetingValueList[i].IsGetThis == 0) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns the first entry not yet collected, or null when all are collected or the list is
    /// empty.
    /// </summary>
    public GreetingValueModel GetFirstNotGetGreetingModel() {
        if (greetingValueList == null || greetingValueList.Count == 0) {
            return null;
        }
        for (int i = 0; i < greetingValueList.Count; i++) {
            if (greetingValueList[i].IsGetThis == 0) {
                return greetingValueList[i];
            }
        }
        return null;
    }


    /// <summary>
    /// In an activity run the id is matched against GreetingValue, only the first matching entry
    /// not yet collected is marked, and nothing is written to storage; otherwise the id is matched
    /// against Id and the entry is saved.
    /// </summary>
    public void SaveGreetingIsGet(int id) {
        if (nowActivityId != 0) {
            if (greetingValueModelForActivity == null ||
                greetingValueModelForActivity.Count == 0) {
                Debug.Log("All greetingValueList data is null!!!");
                return;
            }
            for (int i = 0; i < greetingValueModelForActivity.Count; i++) {
                if (greetingValueModelForActivity[i].IsGetThis != 1) {
                    if (greetingValueModelForActivity[i].GreetingValue == id) {
                        greetingValueModelForActivity[i].IsGetThis = 1;
                        return;
                    }
                }
            }
        } else {
            if (greetingValueList == null || greetingValueList.Count == 0) {
                return;
            }
            for (int i = 0; i < greetingValueList.Count; i++) {
                if (greetingValueList[i].Id == id) {
                    greetingValueList[i].IsGetThis = 1;
                    saveSessionGreetingValueData(greetingValueList[i]);
                    return;
                }
            }
        }
    }

    public List<int> ChengYuValueList {
        get { return chengYuValueList; }
        set { chengYuValueList = value; }
    }

    public int ChengYuOrder {
        get { return chengYuOrder; }
        set { chengYuOrder = value; }
    }

    public int ChengYuItemOrder {
        get { return chengYuItemOrder; }
        set { chengYuItemOrder = value; }
    }

    public List<GreetingValueModel> GreetingValueModelForActivity {
        get { return greetingValueModelForActivity; }
        set { greetingValueModelForActivity = value; }
    }

    /// <summary>
    /// Clears IsGetThis on every activity greeting model, in memory only.
    /// </summary>
    public void SetChengYuCollectionStatue() {
        for (int i = 0; i < greetingValueModelForActivity.Count; i++) {
            greetingValueModelForActivity[i].IsGetThis = 0;
        }
    }
    /// <summary>
    /// True when every activity greeting has IsGetThis equal to 1; an empty list gives true.
    /// </summary>
    public bool GetChengYuCollectionStatue() {
        for (int i = 0; i < greetingValueModelForActivity.Count; i++) {
            if (greetingValueModelForActivity[i].IsGetThis != 1) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Logs each activity greeting beside the normal greeting at the same index.
    /// </summary>
    public void TestChengYuShouJi() {
        for (int i = 0; i < greetingValueModelForActivity.Count; i++) {
            Debug.Log("activity:" + greetingValueModelForActivity[i].GreetingValue + "--" + greetingValueModelForActivity[i].IsGetThis
                            + "/// endless" + greetingValueList[i].GreetingValue + "--" + greetingValueList[i].IsGetThis);
        }
    }

    /// <summary>
    /// Keys are prefixed with "collection_"; a missing key keeps the config model.
    /// </summary>
    private void getSessionCollectionData() {
        List<CollectionModel> oldCollectionModelList = new List<CollectionModel>();
        for (int i = 0; i < collectionModelList.Count; i++) {
            string str = EncryptedPlayerPrefs.GetString("collection_" + collectionModelList[i].Id.ToString(), null);
            if (str == null) {
                oldCollectionModelList.Add(collectionModelList[i]);
            } else {
                oldCollectionModelList.Add(JSONUtil.JsonToCollectionModel(str));
            }
        }
        collectionModelList = oldCollectionModelList;
    }

    private void saveSessionCollectionData(CollectionModel model) {
        string str = JSONUtil.OneObjectToJsonData(model);
        EncryptedPlayerPrefs.SetString("collection_" + model.Id.ToString(), str);
    }

    public List<CollectionModel> GetCollectionList() {
        if (collectionModelList == null || collectionModelList.Count == 0) {
            Debug.Log("collectionModelList is null ");
            return null;
        }
        return collectionModelList;
    }

    /// <summary>
    /// Passes count to SetRedBagCount, adds it to the lifetime CollectionCount, and adds it to the
    /// progress of every unfinished collection. An entry that reaches its config total is marked
    /// finished and raises TipRedBagTimes; progress 8 plus 3 against a total of 10 gives 11 and
    /// finishes it.
    /// </summary>
    public void SaveCollectionProgress(int count) {
        SetRedBagCount(count);
        playerInfo.CollectionCount = playerInfo.CollectionCount + count;
        EncryptedPlayerPrefs.SetInt("collectionCount", playerInfo.CollectionCount);
        for (int i = 0; i < collectionModelList.Count; i++) {
            if (collectionModelList[i].IsFinish == 0) {
                CollectionModel model = ConfigContext.GetInstance().GetCollectionModelById(collectionModelList[i].Id);
                collectionModelList[i].Progress = collectionModelList[i].Progress + count;
                if (collectionModelList[i].Progress >= model.getTotal()) {
                    collectionModelList[i].IsFinish = 1;
                    getInstance().TipRedBagTimes++;
                    // The red point is shown only when the main menu panel exists.
                    if (getInstance().tipRedBagTimes > 0 && MainMenuPanel.main != null) {
                        MainMenuPanel.main.RedBagRedPointOnMainMenu(true);
                    }
                }
                // Only unfinished collections are rewritten; finished ones keep their stored
                // state.
                saveSessionCollectionData(collectionModelList[i]);
            }
        }
    }

    public int GetTotalCollectionCount() {
        return playerInfo.CollectionCount;
    }

    /// <summary>
    /// Returns the first unfinished collection, or null when all are finished.
    /// </summary>
    public CollectionModel GetFirstNotFinishCollectionModel() {
        for (int i = 0; i < collectionModelList.Count; i++) {
            if (collectionModelList[i].IsFinish == 0) {
                return collectionModelList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Linear search by Id; returns null when nothing matches.
    /// </summary>
    public CollectionModel GetCollectionModelById(int id) {
        for (int i = 0; i < collectionModelList.Count; i++) {
            if (collectionModelList[i].Id == id) {
                return collectionModelList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Marks every entry with the id, since the loop does not stop at the first match, and writes
    /// each.
    /// </summary>
    public void SaveCollectionIsGetPrize(int id) {
        for (int i = 0; i < collectionModelList.Count; i++) {
            if (collectionModelList[i].Id == id) {
                collectionModelList[i].IsGetPrize = 1;
                saveSessionCollectionData(collectionModelList[i]);
            }
        }
    }

    /// <summary>
    /// Returns the progress of the first unfinished collection.
    /// </summary>
    public int GetCollectionTotalCount() {
        return GetFirstNotFinishCollectionModel().Progress;
    }

    /// <summary>
    /// Keys are prefixed with "signIn_"; a missing key keeps the config model.
    /// </summary>
    private void getSessionSignInData() {
        List<SignInModel> oldSignInModelList = new List<SignInModel>();
        for (int i = 0; i < signInModelList.Count; i++) {
            string str = EncryptedPlayerPrefs.GetString("signIn_" + signInModelList[i].Id.ToString(), null);
            if (str == null) {
                oldSignInModelList.Add(signInModelList[i]);
            } else {
                oldSignInModelList.Add(JSONUtil.JsonToSignInModel(str));
            }
        }
        signInModelList = oldSignInModelList;
    }

    private void saveSessionSignInData(SignInModel model) {
        string str = JSONUtil.OneObjectToJsonData(model);
        EncryptedPlayerPrefs.SetString("signIn_" + model.Id.ToString(), str);
    }

    public List<SignInModel> GetAllSignInModelList() {
        if (signInModelList == null || signInModelList.Count == 0) {
            Debug.Log("signInModelList is null ");
            return null;
        }
        return signInModelList;
    }

    public SignInModel GetSignInModelById(int id) {
        for (int i = 0; i < signInModelList.Count; i++) {
            if (signInModelList[i].Id == id) {
                return signInModelList[i];
            }
        }
        Debug.Log("can not find signInModel in session where id =  " + id);
        return null;
    }

    public SignInModel GetSignInModelByDay(int day) {
        for (int i = 0; i < signInModelList.Count; i++) {
            if (signInModelList[i].Day == day) {
                return signInModelList[i];
            }
        }
        Debug.Log("can not find signInModel in session where day =  " + day);
        return null;
    }

    /// <summary>
    /// Marks the day signed and clears its make-up flag if it was set, then writes it; only the
    /// first match by Id changes.
    /// </summary>
    public void SaveHaveSignIn(int id) {
        for (int i = 0; i < signInModelList.Count; i++) {
            if (signInModelList[i].Id == id) {
                signInModelList[i].IsSignIn = 1;
                if (signInModelList[i].IsCanBuQian == 1) {
                    signInModelList[i].IsCanBuQian = 0;
                }
                saveSessionSignInData(signInModelList[i]);
                break;
            }
        }
    }

    /// <summary>
    /// Same as SaveHaveSignIn but matched by Day.
    /// </summary>
    public void SaveHaveSignInByDay(int day) {
        for (int i = 0; i < signInModelList.Count; i++) {
            if (signInModelList[i].Day == day) {
                signInModelList[i].IsSignIn = 1;
                if (signInModelList[i].IsCanBuQian == 1) {
                    signInModelList[i].IsCanBuQian = 0;
                }
                saveSessionSignInData(signInModelList[i]);
                break;
            }
        }
    }

    /// <summary>
    /// Every earlier day not yet signed becomes available for a make-up sign-in; with today = 5,
    /// unsigned days 1 to 4 get IsCanBuQian = 1 and signed ones stay unchanged.
    /// </summary>
    public void SaveCanBuQianBeforeToday(int today) {
        for (int i = 0; i < signInModelList.Count; i++) {
            if (signInModelList[i].Day < today && signInModelList[i].IsSignIn == 0) {
                signInModelList[i].IsCanBuQian = 1;
                saveSessionSignInData(signInModelList[i]);
            }
        }
    }

    /// <summary>
    /// Reloads the sign-in list from config and writes every entry, replacing stored progress.
    /// </summary>
    public void ResetSignInData() {
        signInModelList = ConfigContext.GetInstance().GetAllSignInList();
        for (int i = 0; i < signInModelList.Count; i++) {
            saveSessionSignInData(signInModelList[i]);
        }
    }


    
    /// <summary>
    /// Keys are prefixed with "clothes_"; a missing key keeps the config model.
    /// </summary>
    private void getSessionClothesData() {//服装部分
        List<ClothesModel> oldClothesModelList = new List<ClothesModel>();
        for (int i = 0; i < clothesList.Count; i++) {
            string str = EncryptedPlayerPrefs.GetString("clothes_" + clothesList[i].Id.ToString(), null);
            if (str == null) {
                oldClothesModelList.Add(clothesList[i]);
            } else {
                oldClothesModelList.Add(JSONUtil.JsonToClothesModel(str));
            }
        }
        clothesList = oldClothesModelList;
    }

    private void saveSessionClothesData(ClothesModel model) {
        string str = JSONUtil.OneObjectToJsonData(model);
        EncryptedPlayerPrefs.SetString("clothes_" + model.Id.ToString(), str);
    }

    /// <summary>
    /// Logs and returns null on an empty list or an unknown id.
    /// </summary>
    public ClothesModel GetClothesModelById(int id) {
        if (clothesList == null || clothesList.Count == 0) {
            Debug.Log("All clothesList data is null!!!");
            return null;
        }
        for (int i = 0; i < clothesList.Count; i++) {
            if (clothesList[i].Id == id) {
                return clothesList[i];
            }
        }
        Debug.Log("can not find clothesList that id==" + id);
        return null;
    }

    /// <summary>
    /// The change is accepted only when the config hero's clothes list contains clothesId;
    /// otherwise it is logged and nothing is saved.
    /// </summary>
    public void SaveNowHeroSelectClothesId(int heroId, int clothesId) {
        for (int i = 0; i < heroList.Count; i++) {
            if (heroList[i].Id == heroId) {
                HeroModel hero = ConfigContext.GetInstance().GetHeroByID(heroId);
                List<int> lis = hero.getClothesList();
                if (lis.Contains(clothesId)) {
                    heroList[i].NowSelectClothesId = clothesId;
                    saveSessionHeroData(heroList[i]);
                    return;
                } else {
                    Debug.Log("can not find clothesId = " + clothesId + "  in heroId =" + heroId);
                    return;
                }
            }
        }
        Debug.Log("can not find hero where heroId =" + heroId);
    }

    /// <summary>
    /// Marks the clothes unlocked and writes it; an unknown id is only logged.
    /// </summary>
    public void SaveClothesIsUnlock(int clothesId) {
        for (int i = 0; i < clothesList.Count; i++) {
            if (clothesList[i].Id == clothesId) {
                clothesList[i].IsUnLock = 1;
                saveSessionClothesData(clothesList[i]);
                return;
            }
        }
        Debug.Log("can not find clothes where clothesId =" + clothesId);
    }

    /// <summary>
    /// True only when an entry with that id exists and is unlocked.
    /// </summary>
    public bool GetClothesIsUnclock(int clothesId) {
        for (int i = 0; i < clothesList.Count; i++) {
            if (clothesList[i].Id == clothesId && clothesList[i].IsUnLock == 1) {
                return true;
            }
        }
        return false;
    }


    //--------------
    public bool IsNowChangeClothes {
        get { return isNowChangeClothes; }
        set { isNowChangeClothes = value; }
    }

    /// <summary>
    /// Keys are prefixed with "riskLevel_"; a missing key keeps the config model.
    /// </summary>
    private void getSessionRiskLevelData() {
        List<RiskLevelModel> oldRiskLevelModelList = new List<RiskLevelModel>();
        for (int i = 0; i < riskLevelList.Count; i++) {
            string str = EncryptedPlayerPrefs.GetString("riskLevel_" + riskLevelList[i].Id.ToString(), null);
            if (str == null) {
                oldRiskLevelModelList.Add(riskLevelList[i]);
            } else {
                oldRiskLevelModelList.Add(JSONUtil.JsonToRiskLevelModel(str));
            }
        }
        riskLevelList = oldRiskLevelModelList;
    }

    private void saveSessionRiskLevelData(RiskLevelModel model) {
        string str = JSONUtil.OneObjectToJsonData(model);
        EncryptedPlayerPrefs.SetString("riskLevel_" + model.Id.ToString(), str);
    }

    /// <summary>
    /// The flag chooses which field becomes 1, unlock or finish; the other is left as it was.
    /// </summary>
    public void SaveRiskLevelIsUnlockOrIsFinishById(int id, bool isSaveUnlock) {//addded
        for (int i = 0; i < riskLevelList.Count; i++) {
            if (riskLevelList[i].Id == id) {
                if (isSaveUnlock) {
                    riskLevelList[i].IsUnlock = 1;
                } else {
                    riskLevelList[i].IsFinish = 1;
                }
                saveSessionRiskLevelData(riskLevelList[i]);
                return;
            }
        }
        Debug.Log("can not find riskLevel where riskLevelid =" + id);
    }

    /// <summary>
    /// Stores starCount as given, so a lower value replaces a higher one.
    /// </summary>
    public void SaveGetStarCount(int id, int starCount) {//addded
        for (int i = 0; i < riskLevelList.Count; i++) {
            if (riskLevelList[i].Id == id) {
                riskLevelList[i].StarCount = starCount;
                saveSessionRiskLevelData(riskLevelList[i]);
                return;
            }
        }
        Debug.Log("can not find clothes where riskLevelid =" + id);
    }

    /// <summary>
    /// Logs and returns null on an empty list or an unknown id.
    /// </summary>
    public RiskLevelModel GetRiskLevelModelById(int id) {//--addded
        if (riskLevelList == null || riskLevelList.Count == 0) {
            Debug.Log("All giftCodeList data is null!!!");
            return null;
        }
        for (int i = 0; i < riskLevelList.Count; i++) {
            if (riskLevelList[i].Id == id) {
                return riskLevelList[i];
            }
        }
        Debug.Log("can not find riskLevelList that id==" + id);
        return null;
    }
    //装备部分结束


    /// <summary>
    /// 是否显示精灵
    /// </summary>
    public bool IsShowMask {
        get { return isShowMask; }
        set { isShowMask = value; }
    }
    public bool IsShowPause {
        get { return isShowPause; }
        set { isShowPause = value; }
    }
    /// <summary>
    /// 护盾是否消失
    /// </summary>
    public bool ShieldDisappeared {
        get { return shieldDisappeared; }
        set { shieldDisappeared = value; }
    }

    public bool IsStartGameClickPop {
        get { return isStartGameClickPop; }
        set { isStartGameClickPop = value; }
    }

    /// <summary>
    /// 是否是暂停UI上直接抽奖，仅对版本汇报中拉取点用
    /// </summary>
    public bool IsLuckDrawInGamePlay {
        get { return isLuckDrawInGamePlay; }
        set { isLuckDrawInGamePlay = value; }
    }

    /// <summary>
    /// 本局游戏清除使用复活次数
    /// </summary>
    public int IsReviveTimes {
        // Holds the revive count of the current run.
        get { return reviveTimes; }
        set { reviveTimes = value; }
    }

    public bool IsViewSuperMaketOnPausePop {
        get { return isViewSuperMaketOnPausePop; }
        set { isViewSuperMaketOnPausePop = value; }
    }

    public void SaveResetNickNameTimes(int count) {
        // Adds count to the lifetime rename count and writes it.
        playerInfo.ResetNickNameTimes = playerInfo.ResetNickNameTimes + count;
        EncryptedPlayerPrefs.SetInt("resetNickNameTimes", playerInfo.ResetNickNameTimes);
    }

    public void SaveIsFirstPlayWuJinModelEveryday(int flag) {
        // Stores the flag as given; callers choose 0 or 1.
        playerInfo.IsFirstPlayWuJinModelEveryday = flag;
        EncryptedPlayerPrefs.SetInt("isFirstPlayWuJinModelEveryday", playerInfo.IsFirstPlayWuJinModelEveryday);
    }

    public void SaveIsNewPlayerFirstPlayWuJinModel() {
        playerInfo.IsNewPlayerFirstPlayWuJinModel = 1;
        EncryptedPlayerPrefs.SetInt("isNewPlayerFirstPlayWuJinModel", playerInfo.IsNewPlayerFirstPlayWuJinModel);
    }

    public void SaveIsFirstPlayBossLevelEveryday(int flag) {

        playerInfo.IsFirstPlayBossLevelEveryday = flag;
        EncryptedPlayerPrefs.SetInt("isFirstPlayBossLevelEveryday", playerInfo.IsFirstPlayBossLevelEveryday);
    }

    public bool IsStartBossWar {
        get { return isStartBossWar; }
        set { isStartBossWar = value; }
    }



    public int SDKID {
        get { return sdkID; }
        set { sdkID = value; }
    }

    public int MasterNowId {
        get { return masterNowId; }
        set { masterNowId = value; }
    }

    public bool IsHaveNotice {
        get { return isHaveNotice; }
        set { isHaveNotice = value; }
    }


    /// <summary>
    /// The caller's list is kept by reference after the old one is cleared.
    /// </summary>
    public void SetNoticeList(List<NoticeModel> outList) {
        noticeList.Clear();
        noticeList = outList;
    }

    public List<NoticeModel> GetAllNoticeList() {
        return noticeList;
    }

    public void AddNewFinishAchieve(AchieveModel model) {
        newFinishAchieveList.Add(model);
    }

    /// <summary>
    /// Removes and returns the oldest queued achievement, or null when the queue is empty.
    /// </summary>
    public AchieveModel GetFirstNewFinishAchieve() {
        if (newFinishAchieveList.Count == 0 || newFinishAchieveList == null) {
            return null;
        }
        AchieveModel temp = newFinishAchieveList[0];
        newFinishAchieveList.RemoveAt(0);
        return temp;
    }

    /// <summary>
    /// True while any newly finished achievement is still queued.
    /// </summary>
    public bool GetIsHaveNewFinishAchieve() {
        if (newFinishAchieveList.Count == 0 || newFinishAchieveList == null) {
            return false;
        } else {
            return true;
        }
    }

    public int TipLuckDrawTimes {
        get { return tipLuckDrawTimes; }
        set { tipLuckDrawTimes = value; }
    }
    public int TipEverydayDutyTimes {
        get { return tipEverydayDutyTimes; }
        set { tipEverydayDutyTimes = value; }
    }
    public int TipRedBagTimes {
        get { return tipRedBagTimes; }
        set { tipRedBagTimes = value; }
    }

    public int IsDuanDaiBuyItem {
        get { return isDuanDaiBuyItem; }
        set { isDuanDaiBuyItem = value; }
    }

    public Vector3 HeroLocalPosition {
        get { return heroLocalPosition; }
        set { heroLocalPosition = value; }
    }
    public int BossHp {
        get { return bossHp; }
        set { bossHp = value; }
    }

    public BossLightingSkill NowBossLightingSkill {
        get { return nowBossLightingSkill; }
        set { nowBossLightingSkill = value; }
    }

    public TiaoZiType JinBiOrYinBi {
        get { return jinBiOrYinBi; }
        set { jinBiOrYinBi = value; }
    }
    public bool IsVictory {
        get { return isVictory; }
        set { isVictory = value; }
    }

    public bool IsShowRechargeTipsOnGamePlay {
        get { return isShowRechargeTipsOnGamePlay; }
        set { isShowRechargeTipsOnGamePlay = value; }
    }

    public bool IsShowSetlementPop {
        get { return isShowSetlementPop; }
        set { isShowSetlementPop = value; }
    }


    /// <summary>
    /// Keeps the entry with id 49001 unconditionally and any other entry only when getCondiction1()
    /// is 1, then writes status 0 for each kept entry whose stored status is 0, so its key exists
    /// in storage.
    /// </summary>
    public void SetCustomList(List<CustomModel> outList) {
        customList.Clear();
        for (int i = 0; i < outList.Count; i++) {
            if (outList[i].getId() == 49001) {
                customList.Add(outList[i]);//保证限时充值活动仅下到运行时一次
            } else {
                if (outList[i].getCondiction1() == 1) {
                    customList.Add(outList[i]);
                }
            }
        }
        for (int i = 0; i < customList.Count; i++) {
            if (GetCustomDataIsFinished(customList[i]) == 0) {
                saveCustomData_Default(customList[i]);
            }
        }
    }

    public List<CustomModel> GetCustomList() {
        return customList;
    }

    public CustomModel GetCustomById(int id) {
        for (int i = 0; i < customList.Count; i++) {
            if (customList[i].getId() == id) {
                return customList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Stored status per custom id: 0 is the default, -1 is written by saveCustomData_IsManyTimes,
    /// and 1 means finished.
    /// </summary>
    public void saveCustomData_Default(CustomModel model) {
        EncryptedPlayerPrefs.SetInt("custom_" + model.getId().ToString(), 0);
    }
    public void saveCustomData_IsManyTimes(CustomModel model) {
        EncryptedPlayerPrefs.SetInt("custom_" + model.getId().ToString(), -1);
    }
    public void saveCustomData_Finished(CustomModel model) {
        EncryptedPlayerPrefs.SetInt("custom_" + model.getId().ToString(), 1);
    }
    public void saveCustomData_Finished(int id) {
        EncryptedPlayerPrefs.SetInt("custom_" + id.ToString(), 1);
    }
    /// <summary>
    /// Returns false as soon as any model has stored status 1, and true otherwise, including for an
    /// empty list.
    /// </summary>
    public bool GetCustomDataIsFinished(List<CustomModel> modelList) {
        for (int i = 0; i < modelList.Count; i++) {
            if (EncryptedPlayerPrefs.GetInt("custom_" + modelList[i].getId().ToString(), 0) == 1) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Returns the raw stored status, 0 when the key is absent.
    /// </summary>
    public int GetCustomDataIsFinished(CustomModel modelList) {
        return EncryptedPlayerPrefs.GetInt("custom_" + modelList.getId().ToString(), 0);
    }
    public int GetCustomDataIsFinished(int id) {
        return EncryptedPlayerPrefs.GetInt("custom_" + id.ToString(), 0);
    }
    /// <summary>
    /// Stores n as given under a fixed key; the getter returns 0 when nothing is stored.
    /// </summary>
    public void SaveEndless_Continuous_FewTimes_Score_Reward(int n) {
        EncryptedPlayerPrefs.SetInt("Endless_Continuous_FewTimes_Score_Reward", n);
    }
    public int GetEndless_Continuous_FewTimes_Score_Reward() {
        return EncryptedPlayerPrefs.GetInt( "Endless_Continuous_FewTimes_Score_Reward", 0 );
    
       } 

    /// <summary>
    /// Same store-and-read pair for another fixed key.
    /// </summary>
    public void SaveEndless_Continuous_FewTimes_CollectSun_Reward(int n) {
        EncryptedPlayerPrefs.SetInt("Endless_Continuous_FewTimes_CollectSun_Reward", n);
    }
    public int GetEndless_Continuous_FewTimes_CollectSun_Reward() {
        return EncryptedPlayerPrefs.GetInt( "Endless_Continuous_FewTimes_CollectSun_Reward", 0 );
    
    }

    /// <summary>
    /// Same pattern; the value is kept until overwritten, since nothing here resets it.
    /// </summary>
    public void SaveLuckDraw_EveryDay_LuckDrawTimes_Reward(int n) {
        EncryptedPlayerPrefs.SetInt("LuckDraw_EveryDay_LuckDrawTimes_Reward", n);
    }
    public int GetLuckDraw_EveryDay_LuckDrawTimes_Reward() {
        return EncryptedPlayerPrefs.GetInt("LuckDraw_EveryDay_LuckDrawTimes_Reward", 0);
    }
    public bool IsHaveSDKActivity {
        get { return isHaveSDKActivity; }
        set { isHaveSDKActivity = value; }
    }

    /// <summary>
    /// The caller's list is kept by reference after the old one is cleared.
    /// </summary>
    public void SetSDKActivityList(List<SDKActivityModel> outList) {
        SDKActivityList.Clear();
        SDKActivityList = outList;
    }

    public List<SDKActivityModel> GetAllSDKActivityList() {
        return SDKActivityList;
    }


    /// <summary>
    /// Matches by getActive_Id; logs and returns null when nothing matches.
    /// </summary>
    public SDKActivityModel GetSDKActivityModelById(int id) {
        for (int i = 0; i < SDKActivityList.Count; i++) {
            if (SDKActivityList[i].getActive_Id() == id) {
                return SDKActivityList[i];
            }
        }
        Debug.Log("can not find sdkActivityModel id=" + id);
        return null;
    }
    /// <summary>
    /// Removes only the first entry whose id matches and whose type is 1; entries of other types
    /// with the same id stay.
    /// </summary>
    public void DeleteSDKActivityModelById(int id) {
        for (int i = 0; i < SDKActivityList.Count; i++) {
            if (SDKActivityList[i].getActive_Id() == id && SDKActivityList[i].getActive_Type() == 1) {
                SDKActivityList.Remove(SDKActivityList[i]);
                return;
            }
        }
    }
    /// <summary>
    /// 获取某一类型的第一个SDK活动Model
    /// </summary>
    public SDKActivityModel GetFirstSDKActivityModelByType(int type) {
        // Returns the first entry of the given type in list order, or null.
        for (int i = 0; i < SDKActivityList.Count; i++) {
            if (SDKActivityList[i].getActive_Type() == type) {
                return SDKActivityList[i];
            }
        }
        return null;
    }
}
