/*
 * Drives the in-run HUD. Start wires the pause and item buttons and chooses a normal, activity or
 * risk-level layout; LateUpdate then copies score and counters from PlayerSession into labels each
 * frame and polls session flags to start coroutines. Each item button either spends one owned item
 * and releases the hero skill, or pauses the game and runs BuyItem, which releases the skill and
 * resumes play only when the purchase succeeds. Timed magnet, shield and wing effects appear in
 * one of three progress slots picked by sprite name. UpdateLife fills a slot and starts a
 * countdown; if that item's slot is already showing, the static "OnAgain" flags make the running
 * countdown restart from zero instead of starting a second one.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;


public class GamePlayPanel : GameBasePanel
{
	public UILabel coolDownLabel;
	public UILabel mengetNumLabel;
	public UILabel shieldNumLabel;
	public UILabel wingNumLabel;
	public UILabel doubleGoldCoinNumLabel;
	public TextMesh scoreLabel;
	public TextMesh starLabel;
	public UILabel activityNumLabel;
	public UILabel activityTile1;
	public UILabel activityUnit;
	/// <summary>
	/// When true, LateUpdate rewrites the score, star, red bag and box labels every frame and
	/// updates the high-score title. UpdateInfo and UpdateRiskLevelUI set it to false for activity
	/// and risk-level runs, which freezes those labels.
	/// </summary>
	private bool isChangeScore = true;



    public GameObject activityGameObject;
	public GameObject normalGameObject;
	public Transform pauseButton;
	public Transform mengetButton;
	public Transform shieldButton;
	public Transform wingButton;
	public Transform doubleGoldCoinButton;
    public GameObject countDown;

    public UISprite[] heroHPObjects;
    public UISprite[] heroKongXinHPObjects;

    /// <summary>
    /// Limit that BossWarCountDown counts bossWarUsedTime up to; replaced by
    /// PlayerSession.RemainTime in the HTLChallenge case of UpdateInfo.
    /// </summary>
    private float bossTime = 0.1f;
    private float flashTime = 6f;
	/// <summary>
	/// Stays true until StartShakeAnimator first runs. While true, ShowItemsCount skips the shake
	/// updates and SetActiveControl may start them; once false, only ShowItemsCount changes them.
	/// </summary>
	private bool isFirstShowItemIcon=true;
    /// <summary>
    /// Set by UpdateLife when a magnet slot is already showing; the running magnetProgressCountTime
    /// reads it, sets its elapsed time back to zero and clears it.
    /// </summary>
    public static bool isMagnetOnAgain = false;
	/// <summary>
	/// Hero local z at which DistanceCountDown's bar reaches 1, computed in UpdateInfo from the
	/// activity's tile counts.
	/// </summary>
	private float distanceActivityLevel;
	/// <summary>
	/// Set by UpdateInfo for distance activities; LateUpdate starts DistanceCountDown while it is
	/// true, and that coroutine clears it in its first step.
	/// </summary>
	private bool isDistanceCountDown;
    public UISprite magentSprite;
    public GameObject magentRing;

    public UISprite wingSprite;

    public GameObject wing;

	public UILabel wingLable;
	public UISprite shieldSprite;
	public GameObject shieldRing;
    /// <summary>
    /// Shield counterpart of isMagnetOnAgain, read and cleared by shieldProgressCountTime.
    /// </summary>
    public static bool isShieldOnAgain = false;
    /// <summary>
    /// Set by UpdateLife for the wing type; when true, UpdateLife starts no new wing countdown.
    /// </summary>
    public static bool isWingOnAgain = false;
    public TipsBackGroud tipsBackGround;
    public ShowBigGoldCoinController showGetGoinController;
    public GameObject BossComingGameObject;
    public GameObject firstRelieveEveryDayFreeGameObject;
    public GameObject firstRelieveEveryTimeFreeGameObject;
    public Dialogue dialogue;
    public PlayerGuide playerGuide;
    public TextMesh maxScoreRecordLable;
    public GameObject historyHighScoreTitle;
    public GameObject todayHighScoreTitle;
    public GameObject newHighScoreTitle;
    public GameObject anchor1;
    public GameObject anchor2;
    public GameObject scoreGameobject;
    public GameObject recordGameobject;
    public GameObject flashEffect;
    /// <summary>
    /// Set for HTLChallenge; LateUpdate waits until PlayerSession.IsStartBossWar is true, then
    /// clears this and starts BossWarCountDown, so that coroutine starts only once per setting.
    /// </summary>
    private bool isBossWarActivity;
    public UIProgressBar distanceProgress;
    public BossHp bossHp;
    public UILabel redBagLabel;
    public UILabel boxLabel;
    /// <summary>
    /// Maps "magnet", "shield" and "wing" to the progress-slot sprite names. It is built in Start,
    /// so UpdateLife and its helpers depend on Start having run first.
    /// </summary>
    private Dictionary<string, string> type2spritenameDic;
    /// <summary>
    /// 道具相关
    /// </summary>
    public GameObject leftItemProgress;
    /// <summary>
    /// Each of the three slots is a parent object holding an icon sprite (…ItemProgressSprite) and
    /// a shrinking bar (…ForeGround). The three arrays built in the slot helpers list them in the
    /// order left, right, right-up, and that order sets which slot is tried first.
    /// </summary>
    public GameObject rightItemProgress;
    public GameObject rightUpItemProgress;
    public UISprite leftItemProgressSprite;
    public UISprite rightItemProgressSprite;
    public UISprite rightUpItemProgressSprite;
    public UISprite leftForeGround;
    public UISprite rightForeGround;
    public UISprite rightUpForeGround;
    /// <summary>
    /// priceId, priceCount and itemType are set by a button handler just before it calls BuyItem.
    /// BuyItem reads them again whenever it runs, including when Buy calls it back.
    /// </summary>
    int priceId;
    int priceCount;
    ItemTypeStaticEnum itemType;
    public Animator ShiedShakAnimator;
    public Animator MangetShakAnimator;
    public Animator getRedBagAnimator;
    public Animator getGoldBoxAnimator;
    /// <summary>
    /// Seconds FlashButtonCountDown has counted so far; it is never reset, so that coroutine runs
    /// only once per panel.
    /// </summary>
    private float currentFlashTime = 0;
    public GameObject riskLevelGameObjcet;
    /// <summary>
    /// inittype2Dics must run first, because every UpdateLife call reads the dictionary.
    /// </summary>
    void Start()
    {
        inittype2Dics();
		UIEventListener.Get(pauseButton.gameObject).onClick += PauseButtonHandler;
		UIEventListener.Get(mengetButton.gameObject).onClick += MengeButtonHandler;
		UIEventListener.Get(shieldButton.gameObject).onClick += ShieldButtonHandler;
		UIEventListener.Get(wingButton.gameObject).onClick += WingButtonHandler;
		UIEventListener.Get(doubleGoldCoinButton.gameObject).onClick += DoubleGoldCoinButtonHandler;
        // Risk level id 0 means a normal or activity run, handled by UpdateInfo; any other id
        // hides the normal HUD through UpdateRiskLevelUI instead.
        if (RiskLevelController.GetInstance().NowRiskLevelId == 0)
        {
            riskLevelGameObjcet.SetActive(false);
            UpdateInfo();
        }
        else 
        {
            riskLevelGameObjcet.SetActive(true);
            UpdateRiskLevelUI();
        }
        UpdateKongXinHp();
        MaxScoreRecord();
        // Both animators start disabled with their scale reset, so the collect pulses only play
        // when GamePlayPanelPlayGetCollectionAnimation asks for them.
        StopRedBagAnimation();
        StopGoldBoxAnimation();
        StartCoroutine("FlashButtonCountDown");//这个CountDown要在面板一开始就要调用
    }
    public void ShowZhiZunLiBao()
    { 
    
    }
    /// <summary>
    /// 闪烁效果
    /// </summary>
    /// <returns></returns>
    IEnumerator FlashButtonCountDown()
    {
        // Adds the frame time each frame until flashTime is reached, yielding the running total.
        // With the default 6 s at 60 fps it lasts about 360 frames.
        while (currentFlashTime < flashTime)
        {
            currentFlashTime += Time.deltaTime;
            yield return currentFlashTime;
        }
    }
    public void ShowBigGoldScore(int score)
    {//显示大金币
        showGetGoinController.ShowAlert(score);
    }
    public void UpdateTipsBackGroudLabel(string text)
    {//显示捡金币时，背景框的字
        tipsBackGround.UpdateTipsBackGroudLabel(text);
    }
    public void ShowDialogueText(int id)
    {//显示对话
        dialogue.GetDialogueId(id);
    }
    public void ShowGuide(ArrowDirection direction)
    {//显示引导箭头
        playerGuide.ShowArrow(direction);
    }
    //关闭引导箭头
    public void CloseGuide(ArrowDirection direction)
    { playerGuide.CloseArrow(direction); }

    public void ShowBossComing()
    {//boss即将到来
        BossComingGameObject.SetActive(true);
    }
    public void ShowFirstRelieveFreeEveryDay()//兑换码复活 签到机会
    { firstRelieveEveryDayFreeGameObject.SetActive(true); }
    public void ShowFirstRelieveFreeEveryTime()//兑换码复活 开包机会
    { firstRelieveEveryTimeFreeGameObject.SetActive(true); }
    /// <summary>
    /// Sets up the HUD for the current activity type. The four distance activities hide the normal
    /// HUD, freeze the score labels, show the activity object and arm DistanceCountDown. None shows
    /// the normal HUD with item counts, and HTLChallenge prepares the boss-war timer. Any other
    /// type changes nothing.
    /// </summary>
    public void UpdateInfo()
    {
        ActivityTypeEnum activeType = ActivityController.GetInstance().type;
        switch (activeType)
        {
            case ActivityTypeEnum.DuoBiZhangAiWu:
                HideSprites();
                this.isChangeScore = false;
                activityGameObject.SetActive(true);
                ActivityModel duoBi = ConfigContext.GetInstance().GetActivityById(PlayerSession.getInstance().NowActivityId);
                // Goal distance is (end tile − start tile − 3) × 40. For start 5 and end 20 that
                // is (20 − 5 − 3) × 40 = 480, so the bar fills when hero local z reaches 480. The
                // three cases below use the same formula.
                distanceActivityLevel = (duoBi.getEndTileCount() - duoBi.getStartTileCount() - 3)*40;
                isDistanceCountDown = true;
                break;
            case ActivityTypeEnum.ShiYongDaoJu:
                HideSprites();
                this.isChangeScore = false;
                activityGameObject.SetActive(true);
                ActivityModel shiYongDaoJu = ConfigContext.GetInstance().GetActivityById(PlayerSession.getInstance().NowActivityId);
                distanceActivityLevel = (shiYongDaoJu.getEndTileCount() - shiYongDaoJu.getStartTileCount() - 3) * 40;
                isDistanceCountDown = true;
                break;
            case ActivityTypeEnum.BiaoXianFenTiaoZhan:
                HideSprites();
                this.isChangeScore = false;
                activityGameObject.SetActive(true);
                ActivityModel biaoXianFenTiaoZhan = ConfigContext.GetInstance().GetActivityById(PlayerSession.getInstance().NowActivityId);
                distanceActivityLevel = (biaoXianFenTiaoZhan.getEndTileCount() - biaoXianFenTiaoZhan.getStartTileCount() - 3) * 40;
                isDistanceCountDown = true;
                break;
            case ActivityTypeEnum.ChengYuShouJi:
                HideSprites();
                this.isChangeScore = false;
                activityGameObject.SetActive(true);
                ActivityModel chengYuShouJie = ConfigContext.GetInstance().GetActivityById(PlayerSession.getInstance().NowActivityId);
                distanceActivityLevel = (chengYuShouJie.getEndTileCount() - chengYuShouJie.getStartTileCount() - 3) * 40;
                isDistanceCountDown = true;
                break;
            // Only this case refreshes the item counts, and it leaves isChangeScore at its initial
            // true so the score labels keep updating.
            case ActivityTypeEnum.None:
                ShowSprites();
                ShowItemsCount();
                activityGameObject.SetActive(false);
                break;
            // The boss war does not start here: LateUpdate starts BossWarCountDown once
            // PlayerSession.IsStartBossWar becomes true, and that coroutine runs until RemainTime
            // is used up.
            case ActivityTypeEnum.HTLChallenge:
                HideSprites();
                isBossWarActivity = true;
                this.isChangeScore = false;
                bossTime =PlayerSession.getInstance().RemainTime;
				break;
            default:
                break;
        }
    }
    /// <summary>
    /// Besides what HideSprites hides, this also hides the wing and double-gold-coin buttons, which
    /// HideSprites leaves alone.
    /// </summary>
    public void UpdateRiskLevelUI()
    {
        HideSprites();
        doubleGoldCoinButton.gameObject.SetActive(false);
        wingButton.gameObject.SetActive(false);
        this.isChangeScore = false;
        activityGameObject.SetActive(false);
    }
    /// <summary>
    /// Refreshes all four item count labels from the session's item models. Only the menget and
    /// shield buttons have shake animators, so only their counts drive shaking.
    /// </summary>
    public void ShowItemsCount()
    {
        ItemModel mengetItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().MengetItemId);
        UpdateMengetNumLabel(mengetItem.getCount());
        ItemModel shieldItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().ShieldItemId);
        UpdateShieldNumLabel(shieldItem.getCount());
        ItemModel wingItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().WingtItemId);
        UpdateWingNumLabel(wingItem.getCount());
        ItemModel DoubleGoldCoinItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DoubleGoldCoinItemId);
        UpdateDoubleGoldCoinNumLabel(DoubleGoldCoinItem.getCount());
        // The shake is skipped until the first icon display is over. After that, a count above
        // zero stops the shake and a count of zero starts it, inviting a purchase.
        if(!isFirstShowItemIcon){
		if (mengetItem.getCount() > 0)
		{
			StartShakeAnimator(ItemTypeStaticEnum.VacuumCleaner, false);
		}
		else
		{
			StartShakeAnimator(ItemTypeStaticEnum.VacuumCleaner, true);
            }
        
        if (shieldItem.getCount() > 0)
		{
			StartShakeAnimator(ItemTypeStaticEnum.Shield, false);
		}
        else
        {
            StartShakeAnimator(ItemTypeStaticEnum.Shield, true);
                
	    	}
        }
        
    }

    /// <summary>
    /// HideSprites and ShowSprites are mirror images, covering the same six objects; the wing and
    /// double-gold-coin buttons are outside both.
    /// </summary>
    private void HideSprites()
    {
		normalGameObject.SetActive(false);
		scoreLabel.gameObject.SetActive(false);
		starLabel.gameObject.SetActive(false);
		mengetButton.gameObject.SetActive(false);
		shieldButton.gameObject.SetActive(false);
        maxScoreRecordLable.gameObject.SetActive(false);
    }
    private void ShowSprites()
    {
        normalGameObject.SetActive(true);
		scoreLabel.gameObject.SetActive(true);
        maxScoreRecordLable.gameObject.SetActive(true);  
		starLabel.gameObject.SetActive(true);
		mengetButton.gameObject.SetActive(true);
		shieldButton.gameObject.SetActive(true);
    }
    /// <summary>
    /// The recharge-tips flag and the click sound are set before any guard, so they happen even for
    /// clicks that are then ignored.
    /// </summary>
    void MengeButtonHandler(GameObject go)
    {
		 PlayerSession.getInstance().IsShowRechargeTipsOnGamePlay = true;
        MusicManager.GetInstance().PlayUIAudio(14024);
        // IsShowUIPanel is false while a pause, purchase or result popup owns the screen, and dead
        // heroes cannot use items.
        if (!PlayerSession.getInstance().IsShowUIPanel || PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
        {
            return;
        }
        // An active magnet is not stacked; the click is ignored until the skill is no longer
        // active.
        if (PlayerSession.getInstance().heroController.magentSkillStatus == SkillStatus.SkillActive)
            return;
        ItemModel mengetItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().MengetItemId);
        // UpdateLife starts before SaveItem spends the item. The label then shows the count read
        // after SaveItem(−1).
        if (mengetItem.getCount() > 0)
        {
            StartCoroutine(UpdateLife("magnet"));//开启加时间的效果
            BuyAndRechargeUtil.SaveItem(mengetItem.id, -1);
            UpdateMengetNumLabel(mengetItem.getCount());
            // Daily quest progress counts only in normal runs, where NowActivityId is 0.
            if (PlayerSession.getInstance().NowActivityId == 0)
            {
                DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemUseType, DailyQuestType.ItemUseType_XiChenQi, 1);
            }

            PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.MangetSkillId);
            //道具统计――消耗道具
            DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Consume, ItemTypeStaticEnum.VacuumCleaner, string.Empty, 1, 0, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.CombatConsume);
        }
        else
        {
        	// With no magnet left, the button shakes, the game pauses and the panel is marked
        	// busy. BuyItem then tries to buy one using the purchase fields set here.
        	StartShakeAnimator(ItemTypeStaticEnum.VacuumCleaner, true);
			GamePlay.main.GamePause(true);
			PlayerSession.getInstance().IsShowUIPanel = false;
			priceId = 3010;
			priceCount = 1000;
			itemType = ItemTypeStaticEnum.VacuumCleaner;
            BuyItem();
        }
    }
    /// <summary>
    /// Shows or refreshes the progress slot for "magnet", "shield" or "wing". It checks whether a
    /// visible slot already shows this type, picks a slot, sets its icon and shows it. It then
    /// looks up the skill and reads the slot's bar and width. A new countdown starts only when the
    /// type was not already on show; otherwise the static flag restarts the existing one.
    /// </summary>
    IEnumerator UpdateLife(string type)//刷新道具时间
    {
        // This check must come before the slot is activated two lines below; otherwise the slot
        // just made visible would always count as already showing.
        bool resettimeornewtime = isTargetItemProgressSpriteOnShow(type);
        UISprite targetItemProgressSpriteForShow =null;
        getTargetItemProgressSpriteByItemType(type,ref targetItemProgressSpriteForShow);
        setTargetItemProgressSpriteByItemType(targetItemProgressSpriteForShow,type);
        // Each progress sprite's parent is one of leftItemProgress, rightItemProgress or
        // rightUpItemProgress; getForeGroundByParent relies on that to find the matching bar.
        GameObject parentForShow = targetItemProgressSpriteForShow.gameObject.transform.parent.gameObject;
        parentForShow.SetActive(true);
        SkillModel skillmodel = null;
        getSkillByItemType(type,ref skillmodel);
        int foreGroundWidth = 0;
        UISprite foreGround = null;
        // The width read here is the slot's full width, because every countdown restores
        // foreGround.width before hiding its slot.
        getForeGroundByParent(parentForShow,ref foreGround,ref foreGroundWidth);
        if (type == "magnet")
        {
            // When true, the running magnetProgressCountTime sees the flag on its next unpaused
            // frame and restarts from zero, so two magnet countdowns never run at once.
            isMagnetOnAgain = resettimeornewtime;
            if (!isMagnetOnAgain)
            {//如果没有重新激活道具则开启magnetProgressCountTime计时，如果已经存在在场道具则return回去
                StartCoroutine(magnetProgressCountTime(type, skillmodel, parentForShow, foreGround, foreGroundWidth));
            }
        }
        else if (type == "shield")
        {
            isShieldOnAgain = resettimeornewtime;
            if (!isShieldOnAgain)
            {//如果没有重新激活道具则开启shieldProgressCountTime计时，如果已经存在在场道具则return回去
                StartCoroutine(shieldProgressCountTime(type, skillmodel, parentForShow, foreGround, foreGroundWidth));
            }
        }
        else if (type == "wing")
        {
            isWingOnAgain = resettimeornewtime;
            if (!isWingOnAgain)
            {//如果没有重新激活道具则开启wingProgressCountTime计时，如果已经存在在场道具则return回去
                StartCoroutine(wingProgressCountTime(type, skillmodel, parentForShow, foreGround, foreGroundWidth));
            }
        }
        yield return null;
    }
    /// <summary>
    /// Shrinks the shield bar over persistTime seconds of unpaused play. For example, skill left
    /// time 5 and hero ShieldTime 2 give 10 s; with a 200-pixel bar, after 2.5 s the width is (1 −
    /// 0.25) × 200 = 150. The loop also ends on hero death or on ShieldDisappeared, which it
    /// clears. At the end the bar is restored to full width and the slot is hidden.
    /// </summary>
    IEnumerator shieldProgressCountTime(string type, SkillModel skillmodel, GameObject parentForShow, UISprite foreGround, int maxWidth)
    {
        float usedLifeTime = 0;
        int width = maxWidth;
        float persistTime = skillmodel.getLeftTime() *
       PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId).ShieldTime;
        bool endWhile = false;
        while (usedLifeTime < persistTime && !endWhile)
        {
            // While paused, the whole step is skipped, so neither time nor the death and shield
            // checks advance.
            if (GamePlay.main.gameStatus != GameStatusEnum.Pause)
            {
                if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
                {
                    endWhile = true;
                }
                if (PlayerSession.getInstance().ShieldDisappeared)
                {
                    PlayerSession.getInstance().ShieldDisappeared = false;
                    endWhile = true;
                }
                // Restarting from zero here means that a second shield gives a full new duration,
                // not the remainder of the old one.
                if(isShieldOnAgain){//每次添加道具都是从0开始计算的 isShieldOnAgain为检测在场是否已有道具
                    usedLifeTime = 0;
                    isShieldOnAgain = false;
                }
                usedLifeTime += Time.deltaTime;
                foreGround.width = (int)((1 - usedLifeTime / persistTime) * width);
            }
            yield return null;
        }
        foreGround.width = width;//赋值最大值
        parentForShow.SetActive(false);
        yield break;
    }
    /// <summary>
    /// Counts down by distance, not time. The loop ends when hero z reaches the wing point z + 35 +
    /// 190, or when the hero dies. Pause is not checked, so the bar only moves while the hero
    /// moves. For wing point z 1000 and hero z 1110.5, width = (1 − 110.5 / 221) × width, which is
    /// half.
    /// </summary>
    IEnumerator wingProgressCountTime(string type, SkillModel skillmodel, GameObject parentForShow, UISprite foreGround, int maxWidth)
    {
        int width = maxWidth;
        float persistTime = skillmodel.getLeftTime();
        float wingLength = PlayerSession.getInstance().itemController.heroByWingPoint.z+35+190;
        
        bool endWhile = false;
        float heroZ = PlayerSession.getInstance().heroController.gameObject.transform.position.z;
        // If the hero is already past the end point when this starts, the loop never runs and the
        // slot is hidden at once.
        while (heroZ < wingLength
            && !endWhile)
        {
            if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
            {
                endWhile = true;
            }
            // Width uses heroZ from the previous step, which is updated just after, so the bar
            // trails the hero by one frame.
            foreGround.width = (int)((1 - (heroZ -PlayerSession.getInstance().itemController.heroByWingPoint.z) / (221)) * width);
            heroZ = PlayerSession.getInstance().heroController.gameObject.transform.position.z;
            yield return null;
        }
        foreGround.width = width;
        parentForShow.SetActive(false);
        yield break;
    }
    /// <summary>
    /// Same scheme as shieldProgressCountTime, with the hero's MagentTime as the multiplier and no
    /// disappearance flag; it ends only on timeout or death.
    /// </summary>
    IEnumerator magnetProgressCountTime(string type, SkillModel skillmodel, GameObject parentForShow, UISprite foreGround, int maxwidth)
    {
        float usedLifeTime = 0;
        int width = maxwidth;

        float persistTime = skillmodel.getLeftTime() *
           PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId).MagentTime;
        bool endWhile = false;
        while (usedLifeTime < persistTime && !endWhile)
        {
            if (GamePlay.main.gameStatus != GameStatusEnum.Pause)
            {
                if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
                {
                    endWhile = true;
                }
                if (isMagnetOnAgain)
                {//每次添加道具都是从0开始计算的 isMagnetOnAgain为检测在场是否已有道具
                    usedLifeTime = 0;
                    isMagnetOnAgain = false;
                }
                usedLifeTime += Time.deltaTime;
                foreGround.width = (int)((1 - usedLifeTime / persistTime) * width);
            }
            yield return null;
        }
        foreGround.width = width;
        parentForShow.SetActive(false);
        yield break;
    }
    /// <summary>
    /// Finds the bar and its current width for the slot whose parent equals parent. If no slot
    /// matches, both ref arguments keep the values the caller passed in.
    /// </summary>
    private void getForeGroundByParent(GameObject parent, ref UISprite foresprite, ref int width)
    {
        GameObject[] itemProgress = { leftItemProgress, rightItemProgress, rightUpItemProgress };
        UISprite[] foreGrounds = { leftForeGround, rightForeGround, rightUpForeGround };
        int[] foreGroundWidth = { leftForeGround.width, rightForeGround.width, rightUpForeGround.width };
        for (int i = 0; i < itemProgress.Length; i++)
        {
            if (parent.Equals(itemProgress[i]))
            {
                foresprite = foreGrounds[i];
                width = foreGroundWidth[i];
                break;
            }
        }

    }

    /// <summary>
    /// Maps the type string to its skill id. Any other string leaves −99999 as the id passed to
    /// GetSkillById.
    /// </summary>
    private void getSkillByItemType(string type ,ref SkillModel skillmodel)
    {
        int itemid=-99999;
        if (type == "magnet")
        {
            itemid = GameAssetPool.MangetSkillId;
        }
        else if (type == "shield")
        {
            itemid = GameAssetPool.ShieldSkillId;
        }
        else if (type == "wing")
        {
            itemid = GameAssetPool.WingSkillId;
        }
        skillmodel = ConfigContext.GetInstance().GetSkillById(itemid);
    }

    /// <summary>
    /// Sets the slot's icon to the name mapped for type in type2spritenameDic.
    /// </summary>
    private void setTargetItemProgressSpriteByItemType(UISprite sprite, string type)
    {
        string spritename = "N115_InvincibleSprint";
        type2spritenameDic.TryGetValue(type, out  spritename);
        sprite.spriteName = spritename;
    }
    
    /// <summary>
    /// Picks the slot for type. A visible slot already showing that type's sprite wins and ends the
    /// search; otherwise the first hidden slot in left, right, right-up order is used; if all are
    /// visible with other items, the left slot is the fallback. Example: left visible with shield,
    /// right and right-up hidden, type magnet gives the right slot.
    /// </summary>
    private void getTargetItemProgressSpriteByItemType(string type, ref UISprite targetItemProgressSpriteForShow)
    {
        targetItemProgressSpriteForShow = leftItemProgressSprite;
        string targetSpriteName;
        type2spritenameDic.TryGetValue(type, out targetSpriteName);
        GameObject[] itemProgress = { leftItemProgress, rightItemProgress, rightUpItemProgress };
        UISprite[] itemProgressSprite = { leftItemProgressSprite, rightItemProgressSprite, rightUpItemProgressSprite };
        bool hiddenChosen = false;
        for (int i = 0; i < itemProgress.Length;i++ )
        {
            if(itemProgress[i].active)
            {
                if(itemProgressSprite[i].spriteName.Equals(targetSpriteName))
                {
                    targetItemProgressSpriteForShow = itemProgressSprite[i];
                    break;
                }
            }
            else if (!hiddenChosen)
            {
                targetItemProgressSpriteForShow = itemProgressSprite[i];
                hiddenChosen = true;
            }
        }
    }
    
    /// <summary>
    /// Dictionary.Add throws on a repeated key, so this must run only once, which Start does.
    /// </summary>
    private void inittype2Dics()
    {
        type2spritenameDic = new Dictionary<string, string>();
        type2spritenameDic.Add("magnet", "N115_VacuumCleaner");
        type2spritenameDic.Add("shield", "N115_Shield");
        type2spritenameDic.Add("wing", "N115_Aircraft");
    }

    /// <summary>
    /// True when any visible slot's icon already has this type's sprite, meaning that effect's
    /// countdown is still running.
    /// </summary>
    private bool isTargetItemProgressSpriteOnShow(string type)
    {
        bool flag = false;
        string targetSpriteName;
        type2spritenameDic.TryGetValue(type, out targetSpriteName);
        GameObject[] itemProgress = { leftItemProgress, rightItemProgress, rightUpItemProgress };
        UISprite[] itemProgressSprite = { leftItemProgressSprite, rightItemProgressSprite, rightUpItemProgressSprite };
        for (int i = 0; i < itemProgress.Length; i++)
        {
            if (itemProgress[i].active)
            {
                if (itemProgressSprite[i].spriteName.Equals(targetSpriteName))
                {
                    flag = true;
                    break;
                }
            }
        }
        return flag;

    }
   
    /// <summary>
    /// Same flow as MengeButtonHandler for the shield, with a different step order on the
    /// owned-item path.
    /// </summary>
    void ShieldButtonHandler(GameObject go)
    {
		 PlayerSession.getInstance().IsShowRechargeTipsOnGamePlay = true;
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (!PlayerSession.getInstance().IsShowUIPanel || PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
        {
            return;
        }
        if(PlayerSession.getInstance().heroController.shieldSkillStatus == SkillStatus.SkillActive)
            return;
        ItemModel shieldItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().ShieldItemId);
        if (shieldItem.getCount() > 0)
        {
            BuyAndRechargeUtil.SaveItem(shieldItem.id, -1);
            UpdateShieldNumLabel(shieldItem.getCount());
            if (PlayerSession.getInstance().NowActivityId == 0)
            {
                DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemUseType, DailyQuestType.ItemUseType_HuDun, 1);
            }
            PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.ShieldSkillId);
            // ShieldDisappeared is cleared before UpdateLife starts the countdown; a leftover true
            // would end the new countdown on its first unpaused frame.
            PlayerSession.getInstance().ShieldDisappeared = false;
            StartCoroutine(UpdateLife("shield"));
            //道具统计――消耗道具
            DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Consume, ItemTypeStaticEnum.Shield, string.Empty, 1, 0, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.CombatConsume);
        }
        else
        {
        	StartShakeAnimator(ItemTypeStaticEnum.Shield, true);
			GamePlay.main.GamePause(true);
			PlayerSession.getInstance().IsShowUIPanel = false;
			priceId = 3010;
			priceCount = 1000;
			itemType = ItemTypeStaticEnum.Shield;
            BuyItem();
        }
    }


    /// <summary>
    /// Waits the given number of seconds of scaled time, then releases the wing or double-gold-coin
    /// skill. For wing it also sets IsGetWing so LateUpdate starts the wing progress slot. Other
    /// type strings end without doing anything.
    /// </summary>
    IEnumerator WaitMinutes(float seconds,string type)
    {
        if (type == "wing")
        {
            float usedTime = 0;
            while (usedTime < seconds)
            {
                usedTime += Time.deltaTime;

                yield return null;
            }

            PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.WingSkillId);
            PlayerSession.getInstance().IsGetWing = true;
            yield break;
        }
        else if (type == "doubleGoldCoin")
        {
            float usedTime = 0;
            while (usedTime < seconds)
            {
                usedTime += Time.deltaTime;

                yield return null;
            }
            PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.DoubleGoldCoinSkillId);
            yield break;
        }
    }

    /// <summary>
    /// Clicks are ignored while IsDuanDaiBuyItem is above zero, which BuyItem keeps set until a
    /// purchase succeeds. This handler has no active-skill check.
    /// </summary>
    void WingButtonHandler(GameObject go)
    {
		 PlayerSession.getInstance().IsShowRechargeTipsOnGamePlay = true;
        MusicManager.GetInstance().PlayUIAudio(14024);
        if(PlayerSession.getInstance().IsDuanDaiBuyItem>0){
            return;
        }
        if (!PlayerSession.getInstance().IsShowUIPanel || PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
        {
            return;
        }

        ItemModel wingItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().WingtItemId);
        if (wingItem.getCount() > 0)
        {
            BuyAndRechargeUtil.SaveItem(wingItem.id, -1);
            UpdateWingNumLabel(wingItem.getCount());
            // The skill is released 0.2 s later by InvokeWingButton, called by name, so that
            // method name must stay as is. The button is hidden at once to block a second press.
            Invoke("InvokeWingButton",0.2f);
            wingButton.gameObject.SetActive(false);
            //道具统计――消耗道具
            DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Consume, ItemTypeStaticEnum.Aircraft, string.Empty, 1, 0, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.CombatConsume);

        }
        else
        {
			GamePlay.main.GamePause(true);
			PlayerSession.getInstance().IsShowUIPanel = false;
			priceId = 3011;
			priceCount = 2;
			itemType = ItemTypeStaticEnum.Aircraft;
            BuyItem();
        }
    }
	/// <summary>
	/// Raises IsDuanDaiBuyItem, then calls Buy with the stored price and with itself as the
	/// callback. On success it applies the item, resumes play, shows alert 12009 and resets the
	/// counter to 0. If Buy returns false, the game stays paused, the panel stays busy and the
	/// counter stays above zero, so the wing and double-gold-coin buttons stay blocked.
	/// </summary>
	void BuyItem()
	{
        PlayerSession.getInstance().IsDuanDaiBuyItem+=1;
		if (BuyAndRechargeUtil.Buy(priceId, priceCount, BuyItem))
		{
            switch (itemType)
            {
                // Wing and double gold coin credit their buy quest here without checking
                // NowActivityId, and credit the use quest later in their Invoke methods. Shield
                // and magnet credit both here, only in normal runs.
                case ItemTypeStaticEnum.Aircraft:
                    Invoke("InvokeWingButton", 0.2f);
					DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType, DailyQuestType.ItemBuyType_FeiXingQi, 1);
                    wingButton.gameObject.SetActive(false);
                    break;
                case ItemTypeStaticEnum.DoubleGoldCoin:
                    Invoke("InvokeDoubleGoldCoinButton", 0.2f);
					DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType, DailyQuestType.ItemBuyType_ShuangBeiXingXing, 1);
                    doubleGoldCoinButton.gameObject.SetActive(false);
                    break;

                // The shield path here does not clear PlayerSession.ShieldDisappeared as
                // ShieldButtonHandler does.
                case ItemTypeStaticEnum.Shield:
                    StartCoroutine(UpdateLife("shield"));
	                if (PlayerSession.getInstance().NowActivityId == 0)
	                {
		                DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType, DailyQuestType.ItemBuyType_HuDun, 1);
		                DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemUseType, DailyQuestType.ItemUseType_HuDun, 1);
	                }
                    PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.ShieldSkillId);
                    break;
                case ItemTypeStaticEnum.VacuumCleaner:
                    StartCoroutine(UpdateLife("magnet"));
                    if (PlayerSession.getInstance().NowActivityId == 0)
                    {
                        DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType, DailyQuestType.ItemBuyType_XiChenQi, 1);
                        DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemUseType, DailyQuestType.ItemUseType_XiChenQi, 1);
                    }

                    PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.MangetSkillId);
                    break;
                default:
                    break;
            }
			GamePlay.main.GamePause(false);
			PlayerSession.getInstance().IsShowUIPanel = true;
	        AlertTextModel alertTextModel = ConfigContext.GetInstance().GetAlertTextById(12009);
			Alert.ShowSingle(alertTextModel.getText(), alertTextModel.getTime());
            PlayerSession.getInstance().IsDuanDaiBuyItem = 0;
		}
	}
    /// <summary>
    /// Runs 0.2 s after a wing is spent or bought. It moves the camera to the air position and
    /// releases the wing skill. IsGetWing makes the next LateUpdate start UpdateLife("wing").
    /// </summary>
    void InvokeWingButton()
    {
        PlayerSession.getInstance().heroMoveController.NotifyMoveCamera(RunPositions.air);
        if (PlayerSession.getInstance().NowActivityId == 0)
        {
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemUseType, DailyQuestType.ItemUseType_FeiXingQi, 1);
        }
        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.WingSkillId);
        PlayerSession.getInstance().IsGetWing = true;
    }

    /// <summary>
    /// Same flow as WingButtonHandler. Double gold coin has no progress slot, so UpdateLife is
    /// never used for it.
    /// </summary>
    void DoubleGoldCoinButtonHandler(GameObject go)
    {
		 PlayerSession.getInstance().IsShowRechargeTipsOnGamePlay = true;
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (PlayerSession.getInstance().IsDuanDaiBuyItem > 0)
        {
            return;
        }
        if (!PlayerSession.getInstance().IsShowUIPanel || PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
        {
            return;
        }

        ItemModel doubleGoldCoinItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DoubleGoldCoinItemId);
        if (doubleGoldCoinItem.getCount() > 0)
        {
            BuyAndRechargeUtil.SaveItem(doubleGoldCoinItem.id, -1);
            UpdateDoubleGoldCoinNumLabel(doubleGoldCoinItem.getCount());
            Invoke("InvokeDoubleGoldCoinButton",0.2f);
            doubleGoldCoinButton.gameObject.SetActive(false);
            //道具统计――消耗道具
            DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Consume, ItemTypeStaticEnum.DoubleGoldCoin, string.Empty, 1, 0, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.CombatConsume);
        }
        else
        {
			GamePlay.main.GamePause(true);
			PlayerSession.getInstance().IsShowUIPanel = false;
			priceId = 3011;
			priceCount = 4;
			itemType = ItemTypeStaticEnum.DoubleGoldCoin;
            BuyItem();
        }
    }
    void InvokeDoubleGoldCoinButton()
    {
        if (PlayerSession.getInstance().NowActivityId == 0)
        {
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemUseType, DailyQuestType.ItemUseType_ShuangBeiXingXing, 1);
        }
        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.DoubleGoldCoinSkillId);
    }

    /// <summary>
    /// Ignored when the panel is busy, the hero is dead or the run is won. Otherwise it pauses,
    /// shows the pause popup, reports the run distance and marks the panel busy, which blocks the
    /// item buttons until IsShowUIPanel is set true again.
    /// </summary>
    void PauseButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (!PlayerSession.getInstance().IsShowUIPanel || PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die||PlayerSession.getInstance().IsVictory)
        {
            return;
        }
        GamePlay.main.GamePause(true);
        PopViewGamePlayControl.getInstance().ShowEveryDayDutyPop();
        //无尽模式――_中断弹窗――确认信心
        DataEyeEvent.GetInstance().EndlessLevelRunDistanceOnPausePop(PlayerSession.getInstance().PlayDistance);
        PlayerSession.getInstance().IsShowUIPanel = false;
		AndroidSDKManager.GetInstance().BaiDuPause();
    }

    public void setCoolDownLabelActive(bool active)
    {
        coolDownLabel.gameObject.SetActive(active);
    }
    public void UpdateCoolDownLabel(int count)
    {
        coolDownLabel.text = count.ToString();
    }
    public void UpdateMengetNumLabel(int count)
    {
        mengetNumLabel.text = count.ToString();
    }
    public void UpdateWingNumLabel(int count)
    {
        wingNumLabel.text = count.ToString();
    }
    public void UpdateDoubleGoldCoinNumLabel(int count)
    {
        doubleGoldCoinNumLabel.text = count.ToString();
    }

    public void UpdateShieldNumLabel(int count)
    {
        shieldNumLabel.text = count.ToString();
    }

    public void UpdateScoreLabel(int count)
    {
        scoreLabel.text = count.ToString();
    }
    public void UpdateStarLabel(int count)
    {
        starLabel.text = count.ToString();
    }
    public void UpdateDistanceLabel(float distance)
    {
    }
    
    public void UpdateActivityShowNum(string count)
    {
    }

    public void UpdateRedBagLabel(int count)
    {
    }
    /// <summary>
    /// LateUpdate runs after every Update in the frame, so the hero position and counters read here
    /// already include this frame's movement.
    /// </summary>
    void LateUpdate()
    {
        // Activity runs cache the hero local position for DistanceCountDown to read.
        if (PlayerSession.getInstance().NowActivityId != 0)
        {
            PlayerSession.getInstance().HeroLocalPosition = PlayerSession.getInstance().heroMoveController.getHeroLocalPosition();
        }
            
        if (isChangeScore)
        {   
            UpdateScoreLabel(PlayerSession.getInstance().GetPlayScore());
            UpdateStarLabel(PlayerSession.getInstance().GetBiaoXianFen());
            redBagLabel.text = PlayerSession.getInstance().GetRedBagCount().ToString();
            boxLabel.text = PlayerSession.getInstance().GetGoldBoxCount().ToString();
            
            // Example: MaxCount 5000, today's high 1200. A score of 1500 shows the history title
            // with 5000; a score of 5200 shows the new-record title with 5200. At or below today's
            // high, the titles MaxScoreRecord set in Start stay as they are.
            if (PlayerSession.getInstance().GetPlayScore() > PlayerSession.getInstance().PlayerInfo.MaxCount)
            { 
                newHighScoreTitle.SetActive(true);
                historyHighScoreTitle.SetActive(false);
                todayHighScoreTitle.SetActive(false);
                maxScoreRecordLable.text = PlayerSession.getInstance().GetPlayScore().ToString();
            }
            else if (PlayerSession.getInstance().GetPlayScore() > PlayerSession.getInstance().PlayerInfo.TodayHighScore)
            {
                historyHighScoreTitle.SetActive(true);
                todayHighScoreTitle.SetActive(false);
                maxScoreRecordLable.text = PlayerSession.getInstance().PlayerInfo.MaxCount.ToString();;
            }            
        }
        if (isBossWarActivity)
        {
             if(PlayerSession.getInstance().IsStartBossWar)
             {
                 isBossWarActivity = false;
                 StartCoroutine("BossWarCountDown");//这个CountDown要在UpdateInfo后面磁通了2014-6-21
             }
        }
        // DistanceCountDown clears this flag in its first step, which StartCoroutine runs at once,
        // so the coroutine is started only once.
        if (isDistanceCountDown)
        {
            StartCoroutine("DistanceCountDown");//CountDown要在UpdateInfo后面磁通了2014-6-21
         }
		// Each session flag is cleared before its UpdateLife starts, so one set of the flag leads
		// to exactly one refresh.
		if (PlayerSession.getInstance().IsGetWing)
		{
			PlayerSession.getInstance().IsGetWing = false;
			StartCoroutine(UpdateLife("wing"));
		}
		if (PlayerSession.getInstance().IsGetMagent)
		{
			PlayerSession.getInstance().IsGetMagent = false;
			StartCoroutine(UpdateLife("magnet"));
		}
		if (PlayerSession.getInstance().IsGetShield)
		{
			PlayerSession.getInstance().IsGetShield = false;
			StartCoroutine(UpdateLife("shield"));
		}
    }
    /// <summary>
    /// Shows the distance bar and sets it to hero local z / distanceActivityLevel while z is
    /// positive. For example, z 240 against 480 gives 0.5. The loop ends once the value reaches 1.
    /// </summary>
    IEnumerator DistanceCountDown()
    {
        distanceProgress.gameObject.SetActive(true);
        isDistanceCountDown = false;
        while (distanceProgress.value < 1)
        {
            if (PlayerSession.getInstance().HeroLocalPosition.z > 0)
            {
                distanceProgress.value = PlayerSession.getInstance().HeroLocalPosition.z / distanceActivityLevel;
            }
            yield return null;
        }
        
    }
    /// <summary>
    /// Adds a fixed 0.012 per unpaused frame, not the frame time, so the length depends on frame
    /// count. For bossTime 30 that is 30 / 0.012 = 2500 frames. At the end IsStartBossWar is
    /// cleared.
    /// </summary>
    IEnumerator BossWarCountDown()
    {
        PlayerSession.getInstance().bossWarUsedTime = 0;
        while (PlayerSession.getInstance().bossWarUsedTime<bossTime)
        {
            if (GamePlay.main.gameStatus != GameStatusEnum.Pause)
            {
                PlayerSession.getInstance().bossWarUsedTime += 0.012f;
            }
            yield return null;
        }
        PlayerSession.getInstance().IsStartBossWar = false;
        yield break;

    }

    /// <summary>
    /// Shows the first heroHP sprites and hides the rest. For 5 sprites and 3 HP, indices 0–2 are
    /// shown and 3–4 hidden; HP above the array length shows them all.
    /// </summary>
    public void UpdateHP()
    {
        for (int i = 0; i < heroHPObjects.Length; i++)
        {
            if (i < PlayerSession.getInstance().heroController.heroHP)
            {
                heroHPObjects[i].gameObject.SetActive(true);
            }
            else
            {
                heroHPObjects[i].gameObject.SetActive(false);
            }
        }

    }
    /// <summary>
    /// The count comes from the level's HP, plus one when the selected clothes' getAddHp() is 1.
    /// For example, level HP 3 with such clothes shows 4 sprites.
    /// </summary>
    public void UpdateKongXinHp()
    {
        HeroLvModel heroLv = ConfigContext.GetInstance().GetHeroLvByLv(PlayerSession.getInstance().FullLv);
        HeroModel heroModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
        ClothesModel clothesModel = ConfigContext.GetInstance().GetClothesModelById(heroModel.NowSelectClothesId);

        int num;
        num = heroLv.HP;
        if (clothesModel.getAddHp() == 1)
        {
            num++;
        }
        for (int i = 0; i < heroKongXinHPObjects.Length; i++)
        {
            if (i < num)
            {
                heroKongXinHPObjects[i].gameObject.SetActive(true);
            }
            else
            {
                heroKongXinHPObjects[i].gameObject.SetActive(false);
            }
        }
    
    
    }
   
    public void StartCountDown()
    {
        countDown.gameObject.SetActive(true);
    }
    /// <summary>
    /// A nonzero activity id shows that activity's title and unit; id 0 hides both labels.
    /// </summary>
    public void OnChangeActivityName()
    {
        int activityId = PlayerSession.getInstance().NowActivityId;
        if (activityId != 0)
        {
            ActivityModel actMode = ConfigContext.GetInstance().GetActivityById(activityId);
            activityTile1.gameObject.SetActive(true);
            activityTile1.text = actMode.getTile1();
            activityUnit.gameObject.SetActive(true);
            activityUnit.text = actMode.getUnit();
        }
        else
        {
            activityTile1.gameObject.SetActive(false);
            activityUnit.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Stopping by name first means a repeated call restarts the 1.5 s delay instead of producing
    /// two result popups. The string overload of StartCoroutine is needed for StopCoroutine(string)
    /// to find it.
    /// </summary>
    public void OnActivityFinished(bool flag)
    {
        StopCoroutine("ShowResultPanel");
        StartCoroutine("ShowResultPanel", flag);
    }
    /// <summary>
    /// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the popup does not appear until
    /// time runs again.
    /// </summary>
    IEnumerator ShowResultPanel(bool flag)
    {
        yield return new WaitForSeconds(1.5f);
        PlayerSession.getInstance().heroMoveController.StopMove();
        GamePlay.main.ActivityOver();
        PlayerSession.getInstance().IsShowUIPanel = false;
        if (flag)
        {
            PopViewGamePlayControl.getInstance().ShowVictoryPop();
            DataEyeEvent.GetInstance().FinishBossLevelPlayerCount();//boss关胜利人数
        }
        else
        {
            PopViewGamePlayControl.getInstance().ShowFailurePop();
            DataEyeEvent.GetInstance().BossLevelFailureTimes();//boss关失败次数
			Debug.Log("______---");
        }
        // IsFinishActivity is cleared only after the popup is shown.
        PlayerSession.getInstance().IsFinishActivity = false;
    }
    /// <summary>
    /// Setting Time.timeScale to 0 freezes every scaled-time wait and every frame-time countdown in
    /// this panel until something restores it.
    /// </summary>
    public void OnActivityDie()
    {
        PlayerSession.getInstance().heroMoveController.StopMove();
        Time.timeScale = 0f;
        GamePlay.main.GamePause(true);
        PlayerSession.getInstance().IsShowUIPanel = false;
        PopViewGamePlayControl.getInstance().ShowFailurePop();
        DataEyeEvent.GetInstance().BossLevelRunTime((int)(GamePlay.main.bossLevelGameTime()));//boss关游戏时间
        DataEyeEvent.GetInstance().BossLevelFailureTimes();//boss关失败次数
    }
    /// <summary>
    /// Only one title is switched on here: the history title with MaxCount when today's high is 0,
    /// otherwise the today title with today's high. The other title is left in its current state.
    /// </summary>
    public void MaxScoreRecord()
    {
		
        if (PlayerSession.getInstance().PlayerInfo.TodayHighScore == 0)//如果今天最大值为0就显示历史最高分
        {
            historyHighScoreTitle.SetActive(true);
			maxScoreRecordLable.text = PlayerSession.getInstance().PlayerInfo.MaxCount.ToString();;
        }
        else//如果今天最大值不为0就显示今天最高分
        {
            todayHighScoreTitle.SetActive(true);
            maxScoreRecordLable.text = PlayerSession.getInstance().PlayerInfo.TodayHighScore.ToString();
        }
    }
    /// <summary>
    /// Risk-level runs start the risk level, show anchor1 only and build the risk UI. Other runs
    /// show both anchors, hide the score and record in activities and show the flash buttons
    /// through the FlashStarAndWing component, which must sit on this GameObject.
    /// </summary>
    public void SetActiveControl()
    {
        if (RiskLevelController.GetInstance().NowRiskLevelId != 0)
        {
            RiskLevelController.GetInstance().isStart = true;
            anchor1.SetActive(true);
            anchor2.SetActive(false);
            RiskLevelController.GetInstance().isStart = true;
            RiskLevelDataController.GetInstance().InitUI();
        }
        else
        {
            anchor1.SetActive(true);
            anchor2.SetActive(true);
            if (PlayerSession.getInstance().NowActivityId != 0)
            {
                scoreGameobject.SetActive(false);
                recordGameobject.SetActive(false);
            }
            GetComponent<FlashStarAndWing>().ShowFlashStarAndWingButton();
            ItemModel mengetItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().MengetItemId);
            ItemModel shieldItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().ShieldItemId);
            // The shake starts only for items with a zero count. If both counts are above zero,
            // StartShakeAnimator is never called, and isFirstShowItemIcon stays true.
            if(isFirstShowItemIcon){
			if (mengetItem.getCount() == 0)
			{
				StartShakeAnimator(ItemTypeStaticEnum.VacuumCleaner, true);
			}

			if (shieldItem.getCount() == 0)
			{
				StartShakeAnimator(ItemTypeStaticEnum.Shield, true);
                	}
            	}
        
     	}
	}

	private void StartShakeAnimator(ItemTypeStaticEnum itemtype, bool flag)
	{
		// The first-show flag is cleared for any item type, even ones with no animator.
		isFirstShowItemIcon=false;
		switch (itemtype)
		{
			case ItemTypeStaticEnum.Shield:
				// An animator is changed only while its GameObject is activeSelf; a true flag
				// enables it and a false flag disables it.
				if (flag && ShiedShakAnimator.gameObject.activeSelf)
				{
					ShiedShakAnimator.enabled = true;
				}
                else if (ShiedShakAnimator.gameObject.activeSelf)
				{
					ShiedShakAnimator.enabled = false;
				}
				break;
			case ItemTypeStaticEnum.VacuumCleaner:
				if (flag && MangetShakAnimator.gameObject.activeSelf)
				{
					MangetShakAnimator.enabled = true;
				}
                else if (MangetShakAnimator.gameObject.activeSelf)
				{
					MangetShakAnimator.enabled = false;
				}
				break;
		}
	}

    public void FlashEffect(bool flag)
    { flashEffect.SetActive(flag);}

    public void FlashEffect(bool flag, float speed)
    {
        flashEffect.SetActive(flag);
        // Also sets the Animator speed, so flashEffect must have an Animator component.
        flashEffect.GetComponent<Animator>().speed = speed;
    }

    public void GamePlayPanelPlayGetCollectionAnimation(FlyItemTypeEnum type)
    {
        switch (type)
        {
            case FlyItemTypeEnum.GoldBox:
                if (getGoldBoxAnimator.gameObject.activeSelf)
                {
                    getGoldBoxAnimator.enabled = true;
                    // CancelInvoke before Invoke means rapid pickups push the stop back another
                    // 0.5 s instead of an earlier stop cutting the pulse short.
                    CancelInvoke("StopGoldBoxAnimation");
                    Invoke("StopGoldBoxAnimation",0.5f);
                }
                    
                break;
            case FlyItemTypeEnum.RedBag:
                if (getRedBagAnimator.gameObject.activeSelf)
                {
                    getRedBagAnimator.enabled = true;
                    CancelInvoke("StopRedBagAnimation");
                    Invoke("StopRedBagAnimation",0.5f);
                }
                break;
            default:
                break;
        }
    }

    private void StopRedBagAnimation()
    {
        if (getRedBagAnimator.gameObject.activeSelf)
        {
            // Disabling the animator leaves the last animated scale in place, so the scale is
            // reset to one by hand.
            getRedBagAnimator.enabled = false;
            getRedBagAnimator.transform.localScale = Vector3.one;
        }
    }
    private void StopGoldBoxAnimation()
    {
        if (getGoldBoxAnimator.gameObject.activeSelf)
        {
            getGoldBoxAnimator.enabled = false;
            getGoldBoxAnimator.transform.localScale = Vector3.one;
        }
    }
//是否显示boss血量条
	public void ShowOrHideBossHp(bool isShow)
	{
		bossHp.gameObject.SetActive(isShow);
	}
	public void ChangeBossHp()
	{
		// Delegates the HP change to the BossHp component.
		bossHp.ChangeBossHp();
	}
}
