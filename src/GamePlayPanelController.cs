/*
 * This Unity singleton creates, caches, shows and hides the in-play UI panels, and it passes game
 * events on to the main gameplay HUD component. Each panel is instantiated from its prefab field
 * the first time ShowPanel asks for its type, placed under panelParent and stored in panelDic, so
 * later calls reuse the same object. Showing and hiding both play the animation chosen by the
 * shared effect field. Awake must run before Start, because Start creates the gameplay panel to
 * fetch its GamePlayPanel component, and most public methods then call into that component.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamePlayPanelController : MonoBehaviour {

	//基本布局属性
	public enum GamePlayUIPanelEnum{
		GamePlayPanel = 0,
		PausePanel = 1,
		GameOverPanel = 2,
		RelivePanel = 3,
		ActivityFalurePanel = 4,
		ActivitySuccessPanel = 5,
		UpgradePanel = 6,
		RankListPanel = 7,
		ItemBuyPanel = 8,
	};

	/// <summary>
	/// Shared by ShowEffect and DespearEffect, so whichever value was set last decides the next
	/// show or hide animation; DisplayPopup sets it to RotationScale, which the later HidePopup
	/// then also uses.
	/// </summary>
	public PanelEffectEnum effect;

	public enum PanelEffectEnum{
		None = 0,
		LeftFlyIn = 1,
		RightFlyIn = 2,
		TopFlyIn = 3,
		BottomFlyIn = 4,
		RotationScale = 5,
	};
	
	/// <summary>
	/// Keyed by panel type, so each type has at most one instance; the shown code only adds entries
	/// and never removes them.
	/// </summary>
	private Dictionary<GamePlayUIPanelEnum,GameObject> panelDic;

	public Transform panelParent;

	public GameObject gamePlayPrefab;
	
	public GameObject pausePanelPrefab;
	
	public GameObject gameOverPanelPrefab;
	
	public GameObject relivePanelPrefab;
	
	public GameObject blackBackGroundSprite;
	
	public GameObject activityFalurePrefab;
	
	public GameObject activitySuccessPrefab;
	
	public GameObject upgradePanelPrefab;
	
	public GameObject rankListPanelPrefab;

	public GameObject buyItemPanelPrefab;

	private GamePlayPanel gamePlayPanel;

	private int magentTime;

	/// <summary>
	/// Assigned in Awake, so getInstance returns null until then, and afterwards it returns the
	/// most recently awakened controller.
	/// </summary>
	private static GamePlayPanelController instance = null;

	/// <summary>
	/// Local-space distance a fly effect offsets a panel; with BottomFlyIn, a panel at y = 50
	/// starts at y = -950.
	/// </summary>
	private float offFly = 1000;

	#region 公共接口

	public static GamePlayPanelController getInstance(){
		return instance;
	}
	
	public  void HideBlackBackGround()
	{
		blackBackGroundSprite.SetActive(false);
	}
	
	public void ShowBlackBackGround()
	{
		blackBackGroundSprite.SetActive(true);
	}

	public bool DisplayPopup(GamePlayUIPanelEnum type)
	{
		effect = PanelEffectEnum.RotationScale;
		ShowBlackBackGround();
		return ShowPanel(type);
	}

	/// <summary>
	/// Lets the caller skip the dimming background; ShowRelivePanel passes false.
	/// </summary>
	public bool DisplayPopup(GamePlayUIPanelEnum type, bool isShowBlackPanel)
	{
		effect = PanelEffectEnum.RotationScale;
		if(isShowBlackPanel)
		{
			ShowBlackBackGround();
		}
		return ShowPanel(type);
	}


	
	/// <summary>
	/// The background is hidden even when the popup was shown without it.
	/// </summary>
	public void HidePopup(GamePlayUIPanelEnum type)
	{
		HideBlackBackGround();
		HidePanel(type);
	}

	public void SetMyActive(bool active){
		gameObject.SetActive(active);
	}

	#endregion

	#region 内部实现

	/// <summary>
	/// Lets ShowDialogueText swallow the first dialogue request when the selected hero is LYY.
	/// </summary>
	private bool isFirstLYY = true;

	// Use this for initialization
	void Awake () {
		instance = this;
		panelDic = new Dictionary<GamePlayUIPanelEnum, GameObject>();
	}
	void Start () {
		// Showing and then hiding the gameplay panel forces it to be created, so gamePlayPanel can
		// be cached; the panel is left inactive because DespearEffect deactivates it.
		ShowPanel(GamePlayUIPanelEnum.GamePlayPanel);
		gamePlayPanel = GetGameObject(GamePlayUIPanelEnum.GamePlayPanel).GetComponent<GamePlayPanel>();
		HidePanel(GamePlayUIPanelEnum.GamePlayPanel);

		PlayerSession.getInstance().IsShowUIPanel = false;
	}
	

	//饮品者作为负责所有panel的加载和隐藏
	
	private bool HidePanel(GamePlayUIPanelEnum type)
	{
		// Returns false when this type was never created; the panel stays in panelDic, so the next
		// ShowPanel reactivates the same object.
		GameObject panelObject = GetGameObject(type);
		if (panelObject != null) {
			DespearEffect(panelObject);
			return true;
		}
		return false;
	}	
    
	public bool ShowPanel(GamePlayUIPanelEnum type){
		
		// A cached panel is only animated back in; a new one is created only when none exists.
		GameObject panelObject = GetGameObject(type);
		if (panelObject != null)
		{
			ShowEffect(panelObject);
			return true;
		}
		GameObject newPanelObject = CreateGameObject(type);
		
		if (newPanelObject != null) {
			// Kept inactive while it is set up, until ShowEffect activates it at the end.
			newPanelObject.SetActive (false);
			// Assigning transform.parent keeps the world position, so the prefab's local position
			// is saved here and restored afterwards to keep its layout relative to panelParent.
			Vector3 prefabPos = newPanelObject.transform.localPosition;
			newPanelObject.transform.parent = panelParent;
			newPanelObject.transform.localPosition = prefabPos;
			newPanelObject.transform.localScale = Vector3.one;


			ShowEffect(newPanelObject);
			panelDic[type] = newPanelObject;
			return true;
		} 
		// Reached only when CreateGameObject returns null, which is the case for a type with no
		// case in its switch.
		return false;
	}
	
	/// <summary>
	/// A linear scan with the same result as a key lookup; it returns null for a type not yet
	/// created.
	/// </summary>
	private GameObject GetGameObject(GamePlayUIPanelEnum type)
	{
		foreach(KeyValuePair<GamePlayUIPanelEnum,GameObject> map in panelDic)
		{
			if(map.Key.Equals(type))
			{
				return map.Value;
			}
		}
		return null ;
	}

	private GameObject CreateGameObject(GamePlayUIPanelEnum type)
	{
		GameObject prefab = null;
		
		switch (type) {
		case GamePlayUIPanelEnum.GamePlayPanel:
			prefab = Instantiate(gamePlayPrefab) as GameObject;
			break;
		case GamePlayUIPanelEnum.PausePanel:
			prefab = Instantiate(pausePanelPrefab) as GameObject;
			break;
		case GamePlayUIPanelEnum.RelivePanel:
			prefab = Instantiate(relivePanelPrefab) as GameObject;
			break;
		case GamePlayUIPanelEnum.GameOverPanel:
			prefab = Instantiate(gameOverPanelPrefab) as GameObject;
			break;
		case GamePlayUIPanelEnum.ActivityFalurePanel:
			prefab = Instantiate(activityFalurePrefab) as GameObject;
			break;
		case GamePlayUIPanelEnum.ActivitySuccessPanel:
            prefab = Instantiate(activitySuccessPrefab) as GameObject;
			break;
		case GamePlayUIPanelEnum.UpgradePanel:
			prefab = Instantiate(upgradePanelPrefab) as GameObject;
			break;
		case GamePlayUIPanelEnum.RankListPanel:
			prefab = Instantiate(rankListPanelPrefab) as GameObject;
			break;
		case GamePlayUIPanelEnum.ItemBuyPanel:
			prefab = Instantiate(buyItemPanelPrefab) as GameObject;
			break;
		default:
			break;
		}
		return prefab;
	}

	/// <summary>
	/// Fly effects move the panel offFly away from its current local position and tween it back
	/// over one second; RotationScale grows it from zero to full scale in 0.25 seconds.
	/// </summary>
	private void ShowEffect(GameObject go){
		if (go == null) {
			return;
		}

		Vector3 goPos = go.transform.localPosition;

		switch (effect) {
		case PanelEffectEnum.None:

			break;
		case PanelEffectEnum.BottomFlyIn:
			go.transform.localPosition = new Vector3(goPos.x, goPos.y - offFly, goPos.z);
			iTween.MoveTo(go, iTween.Hash("y", goPos.y, "islocal", true, "time", 1.0f,"easetype", iTween.EaseType.easeInOutBack));
			break;
		case PanelEffectEnum.LeftFlyIn:
			
			go.transform.localPosition = new Vector3(goPos.x - offFly, goPos.y, goPos.z);
			iTween.MoveTo(go, iTween.Hash("x", goPos.x, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBack));

			break;
		case PanelEffectEnum.RightFlyIn:
			
			go.transform.localPosition = new Vector3(goPos.x + offFly, goPos.y, goPos.z);
			iTween.MoveTo(go, iTween.Hash("x", goPos.x, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBack));
			break;
		case PanelEffectEnum.TopFlyIn:
			go.transform.localPosition = new Vector3(goPos.x, goPos.y + offFly, goPos.z);
			iTween.MoveTo(go, iTween.Hash("y", goPos.y, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBack));
			break;

		case PanelEffectEnum.RotationScale:
			go.transform.localScale = Vector3.zero;
			TweenScale.Begin(go, 0.25f, Vector3.one);
			break;
		default:
			break;
		};
		
		// Runs for every effect, so the panel is active even with None.
		go.SetActive(true);
	}

	/// <summary>
	/// Each fly effect continues in the direction the panel entered from: BottomFlyIn leaves upward
	/// to y + offFly and LeftFlyIn leaves to the right. On completion, iTween sends DestroyPanel to
	/// this controller's object with the panel as its parameter.
	/// </summary>
	private void DespearEffect(GameObject go){
		if (go == null) {
			return;
		}
		Vector3 goPos = go.transform.localPosition;
		
		switch (effect) {
		case PanelEffectEnum.None:
			
			break;
		case PanelEffectEnum.BottomFlyIn:
			iTween.MoveTo(go, iTween.Hash("y", goPos.y + offFly, "islocal", true, "time", 1.0f,"easetype", iTween.EaseType.linear,
			                              "oncomplete","DestroyPanel", "oncompletetarget", gameObject,
			                              "oncompleteparams", go
			                              ));
			break;
		case PanelEffectEnum.LeftFlyIn:
			
			iTween.MoveTo(go, iTween.Hash("x", goPos.x + offFly, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.linear,
			                              "oncomplete","DestroyPanel", "oncompletetarget", gameObject,
			                              "oncompleteparams", go));
			
			break;
		case PanelEffectEnum.RightFlyIn:
			
			iTween.MoveTo(go, iTween.Hash("x", goPos.x - offFly, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.linear,
			                              "oncomplete","DestroyPanel", "oncompletetarget", gameObject,
			                              "oncompleteparams", go));
			break;
		case PanelEffectEnum.TopFlyIn:
			iTween.MoveTo(go, iTween.Hash("y", goPos.y - offFly, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.linear,
			                              "oncomplete","DestroyPanel", "oncompletetarget", gameObject,
			                              "oncompleteparams", go));
			break;
			
		case PanelEffectEnum.RotationScale:
			TweenScale.Begin(go, 0.25f, Vector3.zero);
			break;
		default:
			break;
		};
		
		// Deactivation happens in the same call that starts the exit tween, not after the tween
		// ends.
		go.SetActive(false);
	}

	//更新面板显示
	private void UpdatePanel(GameObject go)
	{
		if(go == null)
		{
			return;
		}
		UIPanel panel = go.GetComponent<UIPanel>();
		if(panel != null) //UIPanel
		{

		}
	}
#endregion

	public void ShowCoolDown(float time){
	}

	/// <summary>
	/// Shows the starting value, then refreshes the label about once a second. With time = 5, the
	/// ticks come at about 1, 2, 3, 4 and 5 seconds and show 4, 3, 2, 1 and 0, and the loop ends
	/// after 6 seconds. Setting counter back to 0 drops the overshoot of each frame, so each tick
	/// comes slightly later than a full second.
	/// </summary>
	private IEnumerator MagentCountDown(float time){
		float counter = 0;
		float next = time+1;
		float passedTime = 0;
		gamePlayPanel.UpdateCoolDownLabel((int)time);
		while( passedTime<next)
		{
			counter += Time.deltaTime;
			passedTime += Time.deltaTime;
			if(counter>1){
				counter = 0;
				magentTime = Mathf.RoundToInt(time - passedTime);
				gamePlayPanel.UpdateCoolDownLabel(magentTime);
			}
			yield return null;
		}
	}

	public void ShowRelivePanel(){

		DisplayPopup(GamePlayUIPanelEnum.RelivePanel,false);
	}

	public void UpdateHP(){
		gamePlayPanel.UpdateHP();
	}

	public void UpdateInfo(){
		gamePlayPanel.UpdateInfo();
	}

	public void OnActivityFinish(bool flag){
		gamePlayPanel.OnActivityFinished(flag);
	}

	public void OnActivityDie(){
		gamePlayPanel.OnActivityDie();
	}
	public void UpdateTipsBackGroudLabel(string text){
		gamePlayPanel.UpdateTipsBackGroudLabel(text);
	}
	
	public void ShowGoldScore(int score){
		gamePlayPanel.ShowBigGoldScore(score);
	}

	public void ShowBossComing(){
		gamePlayPanel.ShowBossComing();
	}
	
	public void ShowEveryDayFreeRelieve(){
		gamePlayPanel.ShowFirstRelieveFreeEveryDay();
	}

	public void ShowEveryTimeFreeRelieve()
	{
		gamePlayPanel.ShowFirstRelieveFreeEveryTime();
	}
	/// <summary>
	/// 根据ID显示剧情对话。
	/// </summary>
	/// <param name="id">Id.</param>
	public void ShowDialogueText(int id){
		// The first request after LYY is selected shows nothing and clears the flag. After that,
		// dialogue appears only while NowRiskLevelId is 0, whichever hero is selected.
		if(PlayerSession.getInstance().selectHeroId == HeroBasicId.LYY && isFirstLYY){
			//由于7-1剧情显示比较正常，并且特殊，特处理。
			isFirstLYY = false;
		}else if(RiskLevelController.GetInstance().NowRiskLevelId == 0){
			gamePlayPanel.ShowDialogueText(id);
		}
	}

	public void ShowGuide(ArrowDirection dirction){
		gamePlayPanel.ShowGuide(dirction);
	}

	public void CloseGuide(ArrowDirection dirction)
	{
		gamePlayPanel.CloseGuide(dirction);
	}

	public void LogOut(){
		// Uses the session flag as a gate, and starts the coroutine by its name.
		if(PlayerSession.getInstance().isCanLogOut){
			StartCoroutine("StartLogOut");
		}
	}

	private IEnumerator StartLogOut(){

		// Waits one frame at a time while the login proxy is busy, so the logout request does not
		// overlap another request.
		while (LoadingController.Instance.loginProxy.GetIsBusy())
		{
			yield return null;
		}
		
		Debug.Log("logout........");
		
		LoadingController.Instance.loginProxy.Logout(NetworkUtil.HTTP_SERVER_URL);
		
		yield return null;
	}

	public void FlashEffect(bool flag){
		gamePlayPanel.FlashEffect(flag);
	}
	
	public void FlashEffect(bool flag, float time)
	{
		gamePlayPanel.FlashEffect(flag, time);
	}


	public void ShowZhiZunLiBao(){
	}

	/// <summary>
	/// 更新GamePlayPanel中的Shop道具面板显示
	/// </summary>
	public void UpdateItemCountInGamePlayPanel(){
		gamePlayPanel.ShowItemsCount ();
	}

	/// <summary>
	/// Brings the HUD controls back and re-enables hero actions, which resumes play after a popup.
	/// </summary>
	public void ShowGamePlayPanel(){
		gamePlayPanel.SetActiveControl ();
		PlayerSession.getInstance ().heroMoveController.OpenHeroAction ();
	}

	/// <summary>
	/// 播放获得神金石动画
	/// </summary>
	public void ShowGetCollectionAnimation (FlyItemTypeEnum type)
	{
		gamePlayPanel.GamePlayPanelPlayGetCollectionAnimation (type);
	}

	public void ShowBossHpOrNot(bool isShow){
		gamePlayPanel.ShowOrHideBossHp (isShow);
	}

	public void ChangeBossNowHp(){
		gamePlayPanel.ChangeBossHp ();
	}

	public void StartCountDown(){
		gamePlayPanel.StartCountDown ();
	}
}
