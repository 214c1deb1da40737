/*
 * Detects when the hero reaches this coin using per-frame distance checks on transform positions,
 * then awards the coin once. While a magnet skill is active, the pickup box is much larger and the
 * coin is pulled toward the hero by a coroutine before it is released and hidden. Without a
 * magnet, the coin is released and hidden at once. After the pickup, Ontrigger does one of two
 * things. It shows a floating text popup when the configured entry has a positive Num. Otherwise
 * it feeds achievement, daily quest, performance and score counters, or only an activity counter
 * during an activity. OnDisable restores the placed position and resets the flags, so the coin can
 * be enabled and collected again.
 */
using UnityEngine;
using System.Collections;

/// <summary>
///
///金币挂载这个类 
/// </summary>
public class GoldCoinRoot : ItemSpawn
{
	/// <summary>
	/// Cast to int and passed to ReleaseSkill as the audio argument when the coin is collected.
	/// </summary>
	public goldAudioNumberEnum goldAudioNumber=goldAudioNumberEnum.one;
	public TiaoZiType tiaoZiType;
	/// <summary>
	/// Start reads this transform's local position, so it must be assigned in the inspector.
	/// </summary>
	public Transform subGoldCoin;//金瓶中的金币子节点
	
	/// <summary>
	/// Captured once in Start and written back in OnDisable, so a coin moved by the magnet pull
	/// starts from its placed spot next time.
	/// </summary>
	private Vector3 goldCoinsPosition;//原始的位置
	private Vector3 subGoldCoinsLocationPosition;//子节点的位置
	
	/// <summary>
	/// True means no pull is running; changeIsMove clears it, and the moveGoldCoin loop only runs
	/// while it is false.
	/// </summary>
	private bool isMoveOver=true;//是否已经移动结束
	public float boxColliderSize=0.6f;//boxCollider尺寸
	public Vector3 bcSizeNormal=new Vector3(0.6f,0.6f,0.6f);	//	boxCollider正常尺寸
	private bool isMagnetEffect=false;//是否是开启磁铁或者超级磁铁功能
	private bool isTrigger=false;//是否是冲你而来或者 吸铁石吸住
	
	
	private bool isMagentOver=false;
	
	
	
	private bool isInspector=true;
	/// <summary>
	/// Gate that lets Update call Ontrigger at most once per enable; only OnDisable sets it back to
	/// true.
	/// </summary>
	private bool isEnter = true;
	
	public GoldType goldType;
	private float thisZ ;
	private float thisX ;
	private float thisY;
	private float heroZ ;
	private float heroX ;
	private float heroY;
	
	/// <summary>
	/// Seconds spent pulling, accumulated from Time.deltaTime; the pull loop stops once it reaches
	/// spentTime.
	/// </summary>
	private float time;
	private float spentTime=0.5f;
	
	
	Vector3 wantedPosition ;
	Vector3 currentPosition ;
	
	void Start ()
	{
		goldCoinsPosition=gameObject.transform.localPosition;
		
		subGoldCoinsLocationPosition=subGoldCoin.localPosition;
	}
	
	/// <summary>
	/// Polls both magnet skill statuses every frame while isInspector is true, mirroring them into
	/// isMagentOver; OnDisable ends the loop by clearing isInspector.
	/// </summary>
	IEnumerator heroSkillStatusInspector(){
		while(isInspector){
			if(PlayerSession.getInstance().heroController.magentSkillStatus==SkillStatus.SkillActive||
				PlayerSession.getInstance().heroController.superMagnetSkillStatus==SkillStatus.SkillActive){
				isMagentOver=true;	
			}else{
				if(isMagentOver){
					isMagentOver=false;
				}
			}
			yield return null;
		}
	}
	
	void OnEnable(){
		// Resets the pull state so a re-enabled coin can be pulled again.
		isMoveOver=true;
		time=0.0f;
		isInspector=true;
		StartCoroutine(heroSkillStatusInspector());
	}
	
	
	void OnDisable()
	{
		isEnter = true;
		gameObject.transform.localPosition=goldCoinsPosition;
		time=0.0f;
		isMoveOver=true;
		isMagnetEffect=false;
		isTrigger=false;
		isInspector=false;
	}
	
	void Update ()
	{
		if(isEnter)
		{
			// Coin and hero coordinates are refreshed each frame only until the coin has been
			// triggered.
			thisZ = transform.position.z;
			thisX = transform.position.x;
			thisY = transform.position.y;
			HeroMoveController playerMove=PlayerSession.getInstance().heroMoveController;
			heroZ=playerMove.getHeroLocalPosition().z;
			heroX=playerMove.getHeroLocalPosition().x;
			heroY=playerMove.getHeroLocalPosition().y;
			if(PlayerSession.getInstance().heroController.magentSkillStatus == SkillStatus.SkillActive 
				|| PlayerSession.getInstance().heroController.superMagnetSkillStatus == SkillStatus.SkillActive)
			{
				// Magnet box: the coin must be 0 to 5 units ahead in z and within ±5 in y, with no
				// x limit, so coins in every lane qualify. For example, a coin 3 ahead and 2
				// higher is taken.
				if(thisZ-heroZ <5f && thisZ-heroZ >0 && thisY-heroY >-5 && thisY-heroY <5)
				{
					isEnter = false;
					Ontrigger();
				}
			}else
			{
				// Normal box: 0 to 1 unit ahead, within ±0.5 in x and ±0.75 in y. Coins at or
				// behind the hero's z are never taken.
				if(thisZ-heroZ <1f && thisZ-heroZ >0 && thisX-heroX <0.5f && thisX-heroX >-0.5f && thisY-heroY >-0.75f && thisY-heroY <0.75f)
				{
					isEnter = false;
					Ontrigger();
				}
			}
		}
	}
	
	void Ontrigger()
	{
		// The eating effect and risk-level scoring run first, whichever branch follows.
		PlayEatingEffect();//增加吃道具的音效
		RiskLevelTrigger();
		isTrigger=true;
		PlayerSession.getInstance().JinBiOrYinBi = tiaoZiType;
		// With a magnet active, the coin stays visible and moveGoldCoin releases the skill and
		// hides it on arrival. Otherwise it is released at its own position and hidden here. The
		// rest of this method still runs after SetActive(false), which already triggered
		// OnDisable.
		if(PlayerSession.getInstance().heroController.magentSkillStatus==SkillStatus.SkillActive||
			PlayerSession.getInstance().heroController.superMagnetSkillStatus==SkillStatus.SkillActive){
				StartCoroutine(moveGoldCoin());
				
		}else{
			if(!isMagnetEffect)
			{//当不是启动磁铁相关功能
				
				PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.GetGoldCionSkillId,transform.position,((int)goldAudioNumber));
				gameObject.SetActive(false);
			}
		}		
		// Only true when a popup type is set and its configured Num is above 0; a Num of 0 sends
		// the coin down the score path instead.
		bool tiaoziFlag = false;//是否飞条子
		if(tiaoZiType != TiaoZiType.None)
		{
			TiaoZiModel ziModel = ConfigContext.GetInstance().GetTiaoZiByID((int)tiaoZiType);
			if(ziModel.Num > 0)
			{
				tiaoziFlag = true;
			}
			
		}
		
		if(tiaoZiType != TiaoZiType.None && tiaoziFlag)
		{	
			if(TiaoZi.GetInstance()!= null)
			{
				TiaoZiModel ziModel = ConfigContext.GetInstance().GetTiaoZiByID((int)tiaoZiType);
				TiaoZi.GetInstance().PlayAnimator(tiaoZiType,ziModel.Title,ziModel.Num);
				// The jinXiang and yinXiang types show the popup but skip the 3D fly effect.
				if(tiaoZiType != TiaoZiType.jinXiang && tiaoZiType !=TiaoZiType.yinXiang )
				{
					Item3DFlyController.GetInstance().Fly3DItemByType(tiaoZiType); //调用3D飞的效果
				}
				
			}else{
				Debug.Log("is null");
			}
		}else
		{
            // Outside activities, GoldAchieveIndex counts coins. On the 100th coin it reports
            // GoldCoinStep*100 to the achievement and both daily quests, then restarts at 0. For
            // example, GoldCoinStep 2 reports 200 per 100 coins.
            if (PlayerSession.getInstance().NowActivityId == 0)
            {
                //计算成就金币信息
                PlayerSession.getInstance().GoldAchieveIndex = PlayerSession.getInstance().GoldAchieveIndex + 1;
                if (PlayerSession.getInstance().GoldAchieveIndex >= 100)
                {
					AchievementController.getInstance().ChangeTotalGoldCoinAchieve(PlayerSession.getInstance().GoldCoinStep*100);
                    //通知成就：累计金币数量(这里的金币数量指1000个金币)
                    DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.AccumulateType,DailyQuestType.AccumulateType_GoldCoin,PlayerSession.getInstance().GoldCoinStep*100);
                    //单次最多质量
                    DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.OnceType,DailyQuestType.OnceType_GoldCoin,PlayerSession.getInstance().GoldCoinStep*100);

                    PlayerSession.getInstance().GoldAchieveIndex = 0;
                }
            }
			if(PlayerSession.getInstance().NowActivityId == 0)//如果不是活动场景
            {
				// Big coins add 10 performance points and other coins add 1. Both then add 20 play
				// score, and the fly effect is skipped when performance is Low.
				if(goldType == GoldType.Big)//如果是大金币
				{
					PlayerSession.getInstance().setBiaoXianFen(10);
                    if (GamePlay.main.gamePerformance != GamePerformanceEnum.Low)
                    {
						if(tiaoZiType != TiaoZiType.jinXiang && tiaoZiType !=TiaoZiType.yinXiang )
						{
							Item3DFlyController.GetInstance().Fly3DItemByType(tiaoZiType); //调用3D飞的效果
						}
                    } 
				}else
				{
					PlayerSession.getInstance().setBiaoXianFen(1);
				}
                if (GamePlay.main.gamePerformance != GamePerformanceEnum.Low)
                {
					if(tiaoZiType != TiaoZiType.jinXiang && tiaoZiType !=TiaoZiType.yinXiang )
					{
						Item3DFlyController.GetInstance().Fly3DItemByType(tiaoZiType); //调用3D飞的效果
					}
                }
				PlayerSession.getInstance().setPlayScore(20);
			}else
			{	//金币活动
				// In an activity, only the activity coin counter grows; no score or achievement
				// progress is recorded.
				PlayerSession.getInstance().PlayActivityGoldCoins++;;
			}	
			
		}
		
	}
	
	//允许移动
	public void changeIsMove()
	{
		// Clearing the flag lets the moveGoldCoin loop run.
		isMoveOver=false;
	}
	
	public void hideGameObject(){
		gameObject.SetActive(false);	
		// Unlike the other release calls, this one passes the hero's collider point and no audio
		// number.
		PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.GetGoldCionSkillId,PlayerSession.getInstance().heroController.goldCoinColliderPoint.position);
	}
	
	IEnumerator moveGoldCoin(){
		changeIsMove();
		while((time<spentTime)&&(!isMoveOver)){
			wantedPosition=PlayerSession.getInstance().heroController.goldCoinColliderPoint.position;
			
			currentPosition = gameObject.transform.position;
			// The lerp factor grows from 0 toward 1 over spentTime. At time 0.25 of 0.5, the coin
			// covers half the remaining gap in that frame.
			currentPosition = Vector3.Lerp(currentPosition, wantedPosition, time / spentTime);
			gameObject.transform.position = currentPosition;
			time += Time.deltaTime;
			// Within 0.2 units of the target, the pull ends: the skill is released with the audio
			// number and the coin is hidden.
			if(Vector3.Distance(gameObject.transform.position,wantedPosition)<0.2f){
				isMoveOver=true;
				PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.GetGoldCionSkillId,PlayerSession.getInstance().heroController.goldCoinColliderPoint.position,((int)goldAudioNumber));
				gameObject.SetActive(false);
			}
			yield return null;
		}
	}
	
	
	public override void setGoldCoinsCollider(bool active){
	}
	
	public override void setGoldCoinHeight(bool active){
	}
	
	 //风险等级的加表现分
    void RiskLevelTrigger()
    {
        // Chooses by the current risk level. BiaoXianFen always scores. The OnBus and Air types
        // score only for coins with the matching tag, and Manget only while a magnet skill is
        // active. Any other type adds nothing.
        RiskLevelType type = RiskLevelController.GetInstance().nowRiskLevelType;
        if (type == RiskLevelType.BiaoXianFen)
        {
            RisklevelAddBiaoXianFen();
        }
        else if (type == RiskLevelType.BiaoXian_OnBus)
        {
            if (gameObject.tag.ToString() == "GoldCoin_OnBus")
            {
                RisklevelAddBiaoXianFen();
            }
        }else if (type == RiskLevelType.BiaoXian_Air)
        {
            if (gameObject.tag.ToString() == "GoldCoin_OnAir")
            {
                RisklevelAddBiaoXianFen();
            }
        }
        else if (type == RiskLevelType.BiaoXian_Manget)
        {
            if (PlayerSession.getInstance().heroController.magentSkillStatus == SkillStatus.SkillActive
                || PlayerSession.getInstance().heroController.superMagnetSkillStatus == SkillStatus.SkillActive)
            {
                RisklevelAddBiaoXianFen();
            }
        }
    }

    void RisklevelAddBiaoXianFen()
    {
        // The amount added is the configured Num for the popup type, or 1 when there is no type or
        // Num is 0. For example, Num 5 adds 5.
        int x=0 ;
        if (tiaoZiType != TiaoZiType.None)
        {
            TiaoZiModel ziModel = ConfigContext.GetInstance().GetTiaoZiByID((int)tiaoZiType);
            if (ziModel.Num == 0)
            {
                x = 1;
            }else
            {
                x = ziModel.Num;
            }
        }else
        {
            x = 1;
        }
		RiskLevelController.GetInstance().AddValueCount(x);
    }
}
