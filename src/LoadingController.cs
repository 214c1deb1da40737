/*
 * Persistent singleton that drives startup and scene changes. LoadingNetWorkData stores a finish
 * callback. Then it either logs in through LoginProxy, when the network is available, or prepares
 * the session offline. Every path, whether offline, after login or after download, resets daily
 * data, initialises achievements and daily quests, and then fires the callback at end of frame.
 * SwitchLevel remembers a target scene and loads a transition scene, whose LoadingPro calls
 * LoadSecens to load the target and exposes asyOpera for progress. Server calls for nickname,
 * logout and recharge wait until the proxy is no longer busy.
 */
using System;
using System.Collections;
using UnityEngine;

public class LoadingController : GameBasePanel
{
		public string loadingLevel;
		/// <summary>
		/// Assigned by LoadLevel and read every frame by LoadingPro to draw progress.
		/// </summary>
		public AsyncOperation  asyOpera;
		private bool isLoadingNetWorkInfo = true;
	 	private static LoadingController _instance = null;


		

	private LoginProxy _loginProxy;
	/// <summary>
	/// Invoked only by LoadingScene, so LoadingNetWorkData must run before any path reaches it.
	/// </summary>
	private LoadingController.DownLoadFinish _doDownLoadFinish;

	/// <summary>
	/// Chooses in OnDownloadBackdata between SyncData and going straight to initialisation.
	/// </summary>
	public bool isSyncData = true;
	public int loadingProgress;


	public LoadingController.DownLoadFinish DoDownLoadFinish {
			set {
					this._doDownLoadFinish = value;
			}
	}

	public LoginProxy loginProxy {
			get {
					return _loginProxy;
			}
	}

	void Start ()
	{
		Application.targetFrameRate=60;
	}

		void Awake ()
		{
				// The first instance survives scene loads. Any later copy, such as one in a
				// reloaded scene, destroys its own GameObject, so Instance and loginProxy always
				// refer to the first one.
				if (_instance != null){
						DestroyObject (this.gameObject);
				}else {
						_instance = this;
						this._loginProxy = new LoginProxy ();
						DontDestroyOnLoad (this.gameObject);
				}
		}

		/// <summary>
		/// Runs on every startup path. The date block runs only when today is later than the stored
		/// date, while the first-init and new-version blocks run whenever their flags are set.
		/// </summary>
		private void ResetNewDayData ()
		{
				string oldStr = PlayerSession.getInstance ().PlayerInfo.OldDateStr;
				DateTime oldDate = Convert.ToDateTime (oldStr);
				// Builds today's date without a time of day, so the comparison below is by
				// calendar day only.
				string todayStr = DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day;
				DateTime todayDate = Convert.ToDateTime (todayStr);
				if (DateTime.Compare (todayDate, oldDate) > 0) {

						PlayerSession.getInstance ().SaveDateInfo (todayStr);

						int betweenDays = 0;

						// A player with no sign-in days counts as one day apart. Otherwise the gap
						// is the whole-day difference, for example 3 when the stored date is three
						// days before today.
						if (PlayerSession.getInstance ().PlayerInfo.SignInDays <= 0) {
								betweenDays = 1;
						} else {
								betweenDays = (int)(todayDate - oldDate).TotalDays;
						}

						if (betweenDays > 0) {
								PlayerSession.getInstance ().SaveSignInCount (betweenDays);
						}

						PlayerSession.getInstance ().SaveToDayHaveSignIn (0);
						// Maps the sign-in count into a repeating cycle starting at 1. With a
						// 7-day loop, 9 sign-in days gives (8 % 7) + 1 = 2. SignInDays is read
						// after the save above.
						int day = (PlayerSession.getInstance ().PlayerInfo.SignInDays - 1) % MyParameter.signInLoopDays + 1;

						if (day == 1) {
								//1是动态特殊天
								PlayerSession.getInstance ().ResetSignInData ();
						} else {
										PlayerSession.getInstance ().SaveCanBuQianBeforeToday (day);

						}

						PlayerSession.getInstance ().SaveFreeReliveInfo (0);
						PlayerSession.getInstance ().ResetActivityPlayTimes ();
						PlayerSession.getInstance ().ResetPlayerTodayHighScore ();
		
						PlayerSession.getInstance ().RestFinishFirstFreeLuckDrawEveryDay ();
						PlayerSession.getInstance ().ResetFirstFive ();
						PlayerSession.getInstance ().RestTodayPlayGameTimes ();
						PlayerSession.getInstance ().ResetDailyQuest ();
						PlayerSession.getInstance ().SaveIsFirstPlayWuJinModelEveryday (0);
						PlayerSession.getInstance ().SaveIsFirstPlayBossLevelEveryday (0);
			
						PlayerSession.getInstance ().SaveIsGetSharePrize (0);

						PlayerSession.getInstance ().SaveLuckDraw_EveryDay_LuckDrawTimes_Reward (0);
				}

				// Grants the starting coins once and then clears the first-init flag, so it runs a
				// single time per install data.
				if (PlayerSession.getInstance ().PlayerInfo.IsFirstInitGame == 1) {
						PlayerSession.getInstance ().SaveItemCount (PlayerSession.getInstance ().GoldCoinItemId, 4000);
						PlayerSession.getInstance ().SaveFirstInitGameFinish ();
				}
		
				// Resets hero HP once, then records that this has been done.
				if (PlayerSession.getInstance ().PlayerInfo.IsFirstPlayNewVersion == 0) {
						PlayerSession.getInstance ().RestHeroHps ();
						PlayerSession.getInstance ().SaveFinishFirstPlayNewVersion ();
				}

		}
		
		
		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>
		/// The instance.
		/// </value>
		public static LoadingController Instance {
				get {
						return _instance;
				}
		}

		/// <summary>
		/// Switchs the level.
		/// </summary>
		/// <param name='level'>
		/// Level.
		/// </param>
		public void SwitchLevel (string level)
		{
				// Clears the mask flag, stores the target scene and loads the transition scene.
				// The target itself is loaded later by LoadSecens.
				PlayerSession.getInstance ().IsShowMask = false;    
				this.loadingLevel = level;
				Application.LoadLevelAsync ("LoadScenePro"); //加载过场动画
		}
	
	public void SwitchLevel (string level, bool isLoadingNetWork)
	{
				PlayerSession.getInstance ().IsShowMask = false;    
				this.isLoadingNetWorkInfo = isLoadingNetWork;
				this.SwitchLevel (level);
	}

		/// <summary>
		/// Nothing in this class starts this coroutine.
		/// </summary>
		private IEnumerator LoadLoadingScene ()
		{
				AsyncOperation loadingAsyOpera = Application.LoadLevelAsync ("LoadScene");
				yield return loadingAsyOpera;

		}

		public void LoadingNetWorkData (DownLoadFinish finishFunction)
		{
				DoDownLoadFinish = finishFunction;
				StartLauncher ();
		}





	private void StartLauncher ()
	{
		// Online, the work continues when the login completes in OnPlayerLogin. Offline, the same
		// initialisation runs at once so the game can still start.
		if (NetworkUtil.CheckNetworkAvailable ()) {
				StartCoroutine ("Login");
				
		} else {      //未连接网络也能进入游戏
				//游戏计时相关设置"
				ResetNewDayData ();
				AchievementController.getInstance ().IintAllAchievement ();
				DailyQuestController.GetInstance ().InitDailyQuestList ();
				if (PlayerSession.getInstance ().PlayerInfo.IsFirstGame == 1) {
						PlayerSession.getInstance ().SaveFirstGameFinish ();
				}
				this.StartCoroutine (LoadingScene ());
		}
	}

		private IEnumerator Login ()
		{
				yield return null;

				// Yields one frame first, then sends the login request to the server URL.
				this.loginProxy.Login (NetworkUtil.HTTP_SERVER_URL);  
		}

		//if login successfully, will this.StartCoroutineLoadingScene
		public void OnPlayerLogin ()
		{

				if (PlayerSession.getInstance ().PlayerInfo.IsFirstGame == 1) {
						PlayerSession.getInstance ().SaveFirstGameFinish ();
				}
				//游戏计时相关设置"
				ResetNewDayData ();
				AchievementController.getInstance ().IintAllAchievement ();
				DailyQuestController.GetInstance ().InitDailyQuestList ();
				this.StartCoroutine (LoadingScene ());
		}

		/// <summary>
		/// Only a successful download with isSyncData set goes to SyncData. Every other case runs
		/// the standard initialisation and continues loading.
		/// </summary>
		public void OnDownloadBackdata (bool success)
		{
				if (success) {
						if (isSyncData) {
								SyncData ();
						} else {
								ResetNewDayData ();
								AchievementController.getInstance ().IintAllAchievement ();
								DailyQuestController.GetInstance ().InitDailyQuestList ();
								this.StartCoroutine (LoadingScene ());
						}				
				} else {
						ResetNewDayData ();
						AchievementController.getInstance ().IintAllAchievement ();
						DailyQuestController.GetInstance ().InitDailyQuestList ();
						this.StartCoroutine (LoadingScene ());
				}
		}
		
		private void SyncData ()
		{
				// Server data overwrites the local session only on a first game or for a GM
				// session. A GM session is also reset on the server when logout is allowed, and
				// the GM flag is cleared afterwards.
				if ((1 == PlayerSession.getInstance ().PlayerInfo.IsFirstGame) || PlayerSession.getInstance ().isGM) {
						Debug.Log ("sync...........");

						PlayerSession.getInstance ().SyncNetWorkData ();
						PlayerSession.getInstance ().SaveFirstGameFinish ();

				if (PlayerSession.getInstance ().isGM && PlayerSession.getInstance ().isCanLogOut) {
										this.loginProxy.ResetGM (NetworkUtil.HTTP_SERVER_URL);
								}
						PlayerSession.getInstance ().isGM = false;
						//游戏计时相关设置
						ResetNewDayData ();
						AchievementController.getInstance ().IintAllAchievement ();
						DailyQuestController.GetInstance ().InitDailyQuestList ();
						this.StartCoroutine (LoadingScene ());
				} else {
						PlayerSession.getInstance ().SaveFirstGameFinish ();
						ResetNewDayData ();
						AchievementController.getInstance ().IintAllAchievement ();
						DailyQuestController.GetInstance ().InitDailyQuestList ();
						this.StartCoroutine (LoadingScene ());
				}
	}
		//跳入主菜单

		private IEnumerator LoadingScene ()
		{
				yield return new WaitForEndOfFrame ();      
				this._doDownLoadFinish ();
		}
	
		public void LoadSecens ()
		{
				StartCoroutine ("LoadLevel");
		}
	
		/// <summary>
		/// Started by name from LoadSecens. It runs synchronously up to the yield, so asyOpera is
		/// already assigned when LoadSecens returns.
		/// </summary>
		private IEnumerator LoadLevel ()
		{
				if (!string.IsNullOrEmpty (this.loadingLevel)) {
						asyOpera = Application.LoadLevelAsync (loadingLevel);//加载场景
						yield return asyOpera;
				} else {
						Debug.LogError ("_loadingLevel is null or empty!");
				}
		}
		
		public void UpdateNickName (string userName)
		{
				// Nickname updates and logout reach the server only when the session allows
				// logout. Otherwise the call does nothing.
				if (PlayerSession.getInstance().isCanLogOut) {
						this.StartCoroutine (StartUpdateNickName (userName));
				}
		}
		
		private IEnumerator StartUpdateNickName (string userName)
		{
				// Polls every frame until the shared proxy is idle, so requests are sent one after
				// another.
				while (LoadingController.Instance.loginProxy.GetIsBusy ()) {
						yield return null;
				}
				Debug.Log ("updateNickName........");
				LoadingController.Instance.loginProxy.UpdateNickName (NetworkUtil.HTTP_SERVER_URL, userName);//记录玩家昵称
				yield return null;
		}
		
		public void LogOut ()
		{

				if (PlayerSession.getInstance().isCanLogOut) {
						this.StartCoroutine ("StartLogOut");
				}
		}
		
		private IEnumerator StartLogOut ()
		{
				while (LoadingController.Instance.loginProxy.GetIsBusy ()) {
						yield return null;
				}
		LoadingController.Instance.loginProxy.Logout (NetworkUtil.HTTP_SERVER_URL);// 处理玩家状态为离线
				yield return null;
		}

		
		/// <summary>
		/// Ups the load recharge.
		/// </summary>
		/// <param name='rechargeId'>
		/// 记录充值请求日志的操作
		/// 充值Id and rechargeTime是充值请求的时间精确到秒
		/// </param>
		/// <param name='RechargeTime'>
		/// Recharge time.
		/// </param>
		/// <param name='isSuccess'>
		/// Is success.
		/// </param>
		public void UpLoadRecharge(int rechargeId, string RechargeTime, int isSuccess)
		{
				// Unlike logout and nickname, recharge records are sent regardless of the logout
				// flag.
				this.StartCoroutine (StartUpLoadRecharge (rechargeId, RechargeTime, isSuccess));
		}
		
		private IEnumerator StartUpLoadRecharge(int rechargeId, string RechargeTime, int isSuccess)
		{
				while (LoadingController.Instance.loginProxy.GetIsBusy ()) {
						yield return null;
				}
				LoadingController.Instance.loginProxy.UpLoadRechargeInfo (NetworkUtil.HTTP_SERVER_URL, rechargeId, RechargeTime, isSuccess);
				yield return null;
		}

	/// <summary>
	/// Parameterless callback invoked once startup data handling has finished.
	/// </summary>
	public delegate void DownLoadFinish ();
}
