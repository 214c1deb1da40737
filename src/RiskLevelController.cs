/*
 * Keeps the state of the current risk level in a lazily created singleton. InitRiskLevel loads the
 * configured model for NowRiskLevelId and copies its type and star thresholds. While isStart is
 * set, UpdateData runs each frame and triggers add points, and each change recomputes
 * finishStarCount. RiskLevelFinish or SelletFinish then saves the result, and ResetData clears the
 * per-run counters.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 风险关卡控制器
/// </summary>
public class RiskLevelController
{
	public static RiskLevelController _instance = null;

	/// <summary>
	/// 当前关卡型死亡是从游戏里直接到菜单--》从菜单点关卡到游戏
	/// </summary>
	public bool isFromGameplayToMenu = false;

	public bool isNextLevel = false;
	public int nextRiskLevelId = 0;

	private int nowRiskLevelId = 0; //当前风险关卡Id

	/// <summary>
	/// Star thresholds copied from the model. For BossWar they are second limits where a lower time
	/// is better; for the other types they are counts where a higher value is better.
	/// </summary>
	private int star_One_CompleteValue;
	private int star_Two_CompleteValue;
	private int star_Three_CompleteValue;

	private RiskLevelModel riskLevelModel;

	/// <summary>
	/// 需要保存到数据库的数据包括剩余数量，等级
	/// </summary>
	 
	private int finishStarCount = 0; //当前完成的星星数量

	public int startTileCount;
	public int endTileCount;

	public int completeValue; //需要达到多少个触发值之后，关卡结束
	public RiskLevelType nowRiskLevelType;
	public int nowTileAndItemId;

	public bool isStart = false;

	private float useTime = 0;
	private float valueCount = 0;

	public RiskLevelController ()
	{
	}

	public static RiskLevelController GetInstance ()
	{
		if (_instance == null) {
			_instance = new RiskLevelController();
		}
		return _instance;
	}

	public int NowRiskLevelId {
		set {
			nowRiskLevelId = value;
		}
		get {
			return nowRiskLevelId;
		}
	}

	public RiskLevelModel GetRiskLevelModel ()
	{
		return riskLevelModel;
	}

	public int getFinishStarCount ()
	{
		return finishStarCount;
	}

	public string getCompleteCount ()
	{
		return "1星：" + star_One_CompleteValue + ";2星" + star_Two_CompleteValue + ";3星" + star_Three_CompleteValue;
	}

	/// <summary>
	/// 初始化风险关卡
	/// </summary>
	public void InitRiskLevel ()
	{
		if (NowRiskLevelId == 0) {
			return;
		}

		riskLevelModel = ConfigContext.GetInstance ().GetRiskLevelModelById (NowRiskLevelId);
 
		// Counters are zeroed here, but isStart is left as it is, so the run only begins once a
		// caller sets it.
		nowRiskLevelType = (RiskLevelType)riskLevelModel.getRiskLevelType ();
		nowTileAndItemId = riskLevelModel.getTileAndItemId ();

		star_One_CompleteValue = riskLevelModel.getStar_One ();
		star_Two_CompleteValue = riskLevelModel.getStar_Two ();
		star_Three_CompleteValue = riskLevelModel.getStar_Three ();

		useTime = 0;
		finishStarCount = 0;
		valueCount = 0;
	}

	/// <summary>
	/// 更新数据
	/// </summary>
	public void UpdateData ()
	{
		// Boss fights score by elapsed time, not distance; the counter adds the frame's delta
		// time on each call, so it tracks real seconds.
		if (nowRiskLevelType == RiskLevelType.BossWar) {
			useTime += Time.deltaTime;
		} else if (nowRiskLevelType == RiskLevelType.CrazyRun) {
			// CrazyRun scores by the hero's forward local z, passed through the int helper.
			// Negative positions are ignored.
			if (PlayerSession.getInstance ().heroMoveController.getHeroLocalPosition ().z >= 0) {
				SetValueCount (MyIntAndFloatUtil.GetFloatToInt (PlayerSession.getInstance ().heroMoveController.getHeroLocalPosition ().z));
			}
		}
	}

	/// <summary>
	/// 重置数据
	/// </summary>
	public void ResetData ()
	{
		isStart = false;
		useTime = 0;
		finishStarCount = 0;
		valueCount = 0;
	}

	/// <summary>
	/// 风险关卡完成
	/// </summary>
	public void RiskLevelFinish ()
	{
 
		//英雄进行胜利
		PlayerSession.getInstance ().heroMoveController.setMoveSpeed (4);
		if (!PlayerSession.getInstance ().heroMoveController.heroCharacterController.isGrounded) {
			PlayerSession.getInstance ().heroMoveController.playImpactOfftheGroundForVictory();
		} else {
			PlayerSession.getInstance ().heroController.PlayVictoryAnimation ();
		}
		
		//弹出整体的胜利UI
		PopViewGamePlayControl.getInstance ().ShowTiaoZhanChengGong (true);
		//镜头到达英雄活动地点
		CameraController.Instance.MoveCameraForDisplayHero ();
 
		PlayerSession.getInstance ().heroMoveController.isStartMove = false;

		SaveStarCountAndPrize ();
	}

	public void SelletFinish ()
	{
		SaveStarCountAndPrize ();
	}

	private void SaveStarCountAndPrize ()
	{
		
		// BossWar stars are only worked out here at save time, from whole seconds. Example with
		// thresholds 60, 40 and 20: a 35 second run is above 20 and at most 40, so it earns 2
		// stars; a 61 second run returns at once and saves nothing.
		if (nowRiskLevelType == RiskLevelType.BossWar) {

			int value = (int)useTime;

			if (value > star_One_CompleteValue) {
				return;
			} else if (value > star_Two_CompleteValue && value <= star_One_CompleteValue) {
				finishStarCount = 1;
			} else if (value > star_Three_CompleteValue && value <= star_Two_CompleteValue) {
				finishStarCount = 2;
			} else if (value <= star_Three_CompleteValue) {
				finishStarCount = 3;
			}
			SaveFinishOrNot ();
		} else {
			SaveFinishOrNot ();
		}
		isStart = false;
	}

	public void SaveFinishOrNot ()
	{
		// Only an improvement is stored: with no stars this run, or no more than the saved count,
		// nothing is granted or written.
		if (PlayerSession.getInstance ().GetRiskLevelModelById (NowRiskLevelId).StarCount >= finishStarCount || finishStarCount <= 0) {
			return;
		}

		List<PrizeModel> pPrizeModelList = riskLevelModel.getPrize ();
		RiskLevelModel pRiskLevelModel = PlayerSession.getInstance ().GetRiskLevelModelById (nowRiskLevelId);
		// Prizes are indexed by star, so only newly earned stars pay out. With 1 saved star and 3
		// earned, the prizes at indexes 1 and 2 are granted. The prize list needs at least
		// finishStarCount entries.
		for (int i = pRiskLevelModel.StarCount; i < finishStarCount; i++) {
			BuyAndRechargeUtil.SaveItem (pPrizeModelList [i].getPrizeId (), pPrizeModelList [i].getPrizeValue ());
		}
		PlayerSession.getInstance ().SaveGetStarCount (NowRiskLevelId, finishStarCount);
		PlayerSession.getInstance ().SaveRiskLevelIsUnlockOrIsFinishById (NowRiskLevelId, false);

		if (riskLevelModel.getNextId () != 0) {
			PlayerSession.getInstance ().SaveRiskLevelIsUnlockOrIsFinishById (riskLevelModel.getNextId (), true);
		}
	}

	public int GetUseTime ()
	{
		return (int)useTime;
	}

	public int GetValueCountCount ()
	{
		return MyIntAndFloatUtil.GetFloatToInt (valueCount);
	}

	public void AddValueCount (int value)
	{
		valueCount = MyIntAndFloatUtil.SetIntToFloat (valueCount, value);
		ChangeStarCount (GetValueCountCount ());
	}

	public void SetValueCount (int value)
	{
		valueCount = MyIntAndFloatUtil.SetIntToFloat ((float)value);
		ChangeStarCount (GetValueCountCount ());
	}

	/// <summary>
	/// Higher values earn more stars. Example with thresholds 100, 200 and 300: 250 is at least 200
	/// and below 300, giving 2 stars. Below 100 the count is left as it was.
	/// </summary>
	private void ChangeStarCount (int value)
	{
		if (value < star_One_CompleteValue) {
			return;
		} else if (value < star_Two_CompleteValue && value >= star_One_CompleteValue) {
			finishStarCount = 1;
		} else if (value < star_Three_CompleteValue && value >= star_Two_CompleteValue) {
			finishStarCount = 2;
		} else if (value >= star_Three_CompleteValue) {
			finishStarCount = 3;
		}
	}

}
