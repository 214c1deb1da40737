/*
 * Drives the gold box screen in three modes. A click, wired in Start except in Free mode, spends
 * one gameplay box or a main menu purchase, then ReadyOpenGoldBox draws a random prize. The draw's
 * callback shows that prize and plays the lid animation and then the sinking animation.
 * DownGoldBoxFinish then restores the time scale, updates the counts and clears the busy flag. In
 * gameplay, once no boxes remain, the next click closes the screen and shows the settlement
 * pop-up. Free mode starts through OutSideReadyOpenGoldBox and reports back through its callback
 * instead.
 */
using UnityEngine;


//控制开宝箱界面---------------成就宝箱（主界面 和 游戏界面） 幸运宝箱（主界面，奖励界面)----------控制UI变化，和动画的播放
public class GoldBoxPanel : MonoBehaviour {
	
	//开宝箱按扭
	public Transform openGoldBoxButton;

	//开宝箱宝箱
	public GameObject goldBoxGameObject;

	//开宝箱提示
	public UILabel noticeLabel;

	//金宝箱数量
	public UILabel goldBoxCountLabel;

	//进入宝箱场景
	public OpenGoldBoxSence openGoldBoxSence = OpenGoldBoxSence.GamePlay;

	//花费购买金宝箱
	private int openGoldBoxPrice = MyParameter.luckDrawPrice;

	//是否进入打宝箱场景
	public bool isNowOpenGoldBox = false;

	/// <summary>
	/// Read only in main menu mode, where it picks a time scale of 0 or 1 after a box opens.
	/// </summary>
	public bool isInGamePlaySence = true;

	//金宝箱是否全部开完
	private bool isOpenGoldBoxOver = false;

	//开宝箱物品
	public GameObject prizeGameObjcet;

	//所有物品预制
	public GameObject prizeListGameObjcet;

	//获得道具名称，数量
	public UILabel prizeGetNumberAndNameLabel;

	//获得物品描述
	public UILabel prizeDescLabel;

	//开宝箱时的动画
	private GoldBoxOpen openScript;
	
	public GameObject gesture;


	public delegate void CloseGoldBoxWhenOpenFinish();
	 
	private CloseGoldBoxWhenOpenFinish myCloseGoldBoxWheneFinish;
	
	void Awake()
	{
		openScript = goldBoxGameObject.GetComponent<GoldBoxOpen>();
	}

	// Use this for initialization
	void Start () {

		if (this.openGoldBoxSence != OpenGoldBoxSence.Free)
		{
			// Free mode has no button; opening comes only from OutSideReadyOpenGoldBox.
			UIEventListener.Get(openGoldBoxButton.gameObject).onClick += OpenGoldBoxHandler;
		}
	}

	void OnEnable()
	{

		//进入游戏场景，设置宝箱数量
		if(this.openGoldBoxSence == OpenGoldBoxSence.GamePlay && this.goldBoxCountLabel != null)
		{
			goldBoxCountLabel.text = PlayerSession.getInstance().GetGoldBoxCount().ToString();
		}
		//加入所有的道具到Dic集合中。
		prizeListGameObjcet.GetComponent<GoldBoxPrizeList>().AddGameIntoDic();
		//隐藏所有的道具
		prizeListGameObjcet.GetComponent<GoldBoxPrizeList>().CloseAllPrize();

		// Each enable starts with a closed box in its start position and no prize shown.
		goldBoxGameObject.SetActive(true);
		prizeGameObjcet.SetActive(false);
		openScript.ResetGoldBox();
		
		// In main menu mode, the hint gesture is shown until the player's first draw is recorded.
		if(this.openGoldBoxSence ==OpenGoldBoxSence.MainMenu && PlayerSession.getInstance().PlayerInfo.IsFinishNonComuplsoryLuckDraw == 0)
		{
			gesture.SetActive(true);
		}
	}

	private void OpenGoldBoxHandler(GameObject go)
	{

		MusicManager.GetInstance().PlayUIAudio(14024);
		MusicManager.GetInstance().PlayUIAudio(14024);
		
		// The first click in any mode records that first draw and hides the hint.
		if(PlayerSession.getInstance().PlayerInfo.IsFinishNonComuplsoryLuckDraw == 0)
		{
			PlayerSession.getInstance().SaveFinishNonComuplsoryLuckDraw();
			if(gesture != null)
			{
				gesture.SetActive(false);
			}
		}
		//当宝箱已经开完
        //已经开完一个宝箱
        if (this.isOpenGoldBoxOver == true)
        {
            // Reached only in gameplay mode, after DownGoldBoxFinish found no boxes left. The
            // click then closes the screen instead of opening another box.
            if (this.openGoldBoxSence == OpenGoldBoxSence.GamePlay)
            {
                //不需要播放音乐。
                PopViewGamePlayControl.getInstance().CloseRevivePop();
                PopViewGamePlayControl.getInstance().ShowSettlementPop();
                PlayerSession.getInstance().goldBoxController.HideGoldBoxGameObjcet();
            }
            else if (this.openGoldBoxSence == OpenGoldBoxSence.MainMenu)
            {
                //不需要播放音乐。
            }
  
        }
        else
        {
			//当宝箱没有开完时。
			if(isNowOpenGoldBox ==true)
			{
				
				// Ignores clicks while an opening animation is still running.
				return;	
			}

			if(this.openGoldBoxSence == OpenGoldBoxSence.GamePlay)
			{			
				// The box count drops before the draw starts.
				PlayerSession.getInstance().SetGoldBoxCount(-1);
				//判断是否开宝箱
				ReadyOpenGoldBox();		
			}else if(this.openGoldBoxSence == OpenGoldBoxSence.MainMenu) 
			{
			// Opening from the main menu runs only when Buy returns true; otherwise nothing
			// changes.
			if(	BuyAndRechargeUtil.Buy(MyParameter.luckDrawCostId,openGoldBoxPrice,null) == true)
			{
				DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Consume,VirtualMoneyReason.LuckDraw,(VirtualMoneyEnum)MyParameter.luckDrawCostId,openGoldBoxPrice,PlayerSession.getInstance().GetItemModelById(MyParameter.luckDrawCostId).getCount());
						//有能力消费后，在打开动画界面。
						ReadyOpenGoldBox();
				}else 
				{
					//不开宝箱。
					return ;
				}
			}else
			{
				ReadyOpenGoldBox();
			}
		}
	}

	/**
	 * 开始打开宝箱
	 * */
	public void ReadyOpenGoldBox()
	{
		// Set before the draw, so repeated clicks are rejected until DownGoldBoxFinish clears it.
		isNowOpenGoldBox =true;
		goldBoxGameObject.SetActive(true);
		prizeGameObjcet.SetActive(false);
		openScript.ResetGoldBox();
		RandomLuckDraw();

		if(this.openGoldBoxSence == OpenGoldBoxSence.MainMenu)
		{
			// This is a daily draw counter for entry 49020. It grows by one per main menu draw
			// while that entry's condition 1 is 1 and the counter is not -1. Once it reaches
			// condition 2, the entry is saved as finished and the counter is set to -1, which
			// stops further counting. With a condition 2 of 3, for example, the third draw
			// finishes it.
			if( PlayerSession.getInstance().GetCustomList() != null && PlayerSession.getInstance().GetCustomList().Count>0)
			{
				//开启宝箱次数
				if(PlayerSession.getInstance().GetCustomById(49020).getCondiction1()==1
					&& PlayerSession.getInstance().GetLuckDraw_EveryDay_LuckDrawTimes_Reward()!=-1)
				{
					PlayerSession.getInstance().SaveLuckDraw_EveryDay_LuckDrawTimes_Reward(PlayerSession.getInstance().GetLuckDraw_EveryDay_LuckDrawTimes_Reward()+1);
				}
				
				if(PlayerSession.getInstance().GetLuckDraw_EveryDay_LuckDrawTimes_Reward()>=PlayerSession.getInstance().GetCustomById(49020).getCondiction2())
				{
					PlayerSession.getInstance().saveCustomData_Finished(PlayerSession.getInstance().GetCustomById(49020));
					PlayerSession.getInstance().SaveLuckDraw_EveryDay_LuckDrawTimes_Reward(-1);
				}
			}
		}
	}
	
	/**
	 * 设置宝箱打开完成后回调
	 * */
	public void OutSideReadyOpenGoldBox(CloseGoldBoxWhenOpenFinish finishFuc)
	{
		this.myCloseGoldBoxWheneFinish = finishFuc;
		goldBoxGameObject.SetActive(true);
		prizeGameObjcet.SetActive(false);
		// Fetched here as well in case Awake has not yet set openScript.
		if(this.openScript == null)
		{
			this.openScript = this.goldBoxGameObject.GetComponent<GoldBoxOpen>();
		}
		openScript.ResetGoldBox();
		// Unlike ReadyOpenGoldBox, this leaves isNowOpenGoldBox and the daily counter untouched.
		RandomLuckDraw();
	}
	
	/// <summary>
	/// 获得随机宝箱道具。
	/// </summary>
	private void RandomLuckDraw()
	{
		// The draw reports the chosen prize id back through OpenGoldBox.
		BuyAndRechargeUtil.RandomLuckDrawPrize(new BuyAndRechargeUtil.LuckDrawFinishDelegate(OpenGoldBox), false);
	}

	/**
	 * 打开宝箱模式一
	 * 场景切换
	 * */
	private void OpenGoldBox(int id)
	{
		//打开宝箱关闭物品图片。
		prizeGameObjcet.SetActive(false);
		LuckDrawModel luckDrawModel = ConfigContext.GetInstance().GetLuckDrawModelById(id);
		ItemModel itemModel = ConfigContext.GetInstance().GetItemById(luckDrawModel.getPrizeItemId());
		// The prize item's icon name is the key GoldBoxPrizeList uses to pick which model to show.
		prizeListGameObjcet.GetComponent<GoldBoxPrizeList>().ShowOnePrizeByKey(itemModel.getIcon());
		this.prizeGetNumberAndNameLabel.text = luckDrawModel.getName();
		this.prizeDescLabel.text = luckDrawModel.getPrizeUseDesc();
		//调用开宝箱动画
		openScript.OpenGoldBoxAnimation(new GoldBoxOpen.OpenGoldBoxFinishDelegate(OpenGoldBoxFinish));
	
	}
	
	private void OpenGoldBoxFinish()
	{
		prizeGameObjcet.SetActive(true);
		openScript.DownGoldBoxAnimation(new GoldBoxOpen.DownGoldBoxFinishDelegate(DownGoldBoxFinish));
	}
	
	private void DownGoldBoxFinish()
	{
		goldBoxGameObject.SetActive(false);
		if(this.openGoldBoxSence == OpenGoldBoxSence.GamePlay)
		{
			// Gameplay mode always resumes normal time after a box opens.
			Time.timeScale = 1;

			if(this.goldBoxCountLabel != null)
			{
				goldBoxCountLabel.text = PlayerSession.getInstance().GetGoldBoxCount().ToString();
			}

			if(PlayerSession.getInstance().GetGoldBoxCount() < 1 )
			{				
				//打开宝箱完毕。
				isOpenGoldBoxOver = true;
				if(this.noticeLabel != null)
				{
					noticeLabel.text = "点击任意位置继续";
				}
			}

  		}else if(this.openGoldBoxSence == OpenGoldBoxSence.MainMenu)
		{
			if(isInGamePlaySence)
			{
				Time.timeScale = 0;
			}else 
			{
				Time.timeScale = 1;
			}
		}else if(this.openGoldBoxSence == OpenGoldBoxSence.Free )
		{
			if(myCloseGoldBoxWheneFinish!= null)
			{
				// The callback fires once and is then cleared, so a later opening needs a new one.
				myCloseGoldBoxWheneFinish();
				myCloseGoldBoxWheneFinish = null;
			}
		}
	
		isNowOpenGoldBox = false;
		//改变关卡总共开启宝箱次数
		AchievementController.getInstance().ChangeLuckDrawTimesAchieve(1);
		
		
	}
}
