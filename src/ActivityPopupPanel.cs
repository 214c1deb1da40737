/*
 * Lists every configured activity as a card in a grid and keeps a static main reference to itself.
 * On each enable it clears the grid and starts a coroutine that adds one card per frame. After the
 * cards it appends a single trailing "more activities" item and repositions the grid. The handlers
 * either close this popup and its black background, or replace it with the sign-in or big gift
 * panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ActivityPopupPanel : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake; when several instances exist, the one that woke last is kept.
	/// </summary>
	public static ActivityPopupPanel main;
	public Transform activityParent;
	public GameObject activityPrefab;

	public GameObject moreActivityPrefab;
	void Awake()
	{
		main = this;
	}

	void Start ()
	{

	}

	void OnEnable() {
	

		GameObjectUtil.DestroyChildren (activityParent);
		
		List<ActivityModel> allActivityClaima = ConfigContext.GetInstance ().GetAllActivityModel ();
		
		StartCoroutine (UpdateActivity (allActivityClaima));
	}
	
	/// <summary>
	/// Yields once before building and once after each card. The trailing item is added after every
	/// card, so it is always last in the grid.
	/// </summary>
	IEnumerator UpdateActivity(List<ActivityModel> models) {
		yield return null;

		foreach (ActivityModel model in  models) {

			GameObject go = CreateActivity();
				if(go != null){
					go.transform.parent = activityParent;
					go.transform.localScale = Vector3.one;
					setActivityUI(go, model);
					
					yield return null;
				}
			}

		//创建更多活动背景
		GameObject moreGO = Instantiate(moreActivityPrefab)as GameObject;
		moreGO.transform.parent = activityParent;
		moreGO.transform.localScale = Vector3.one;
		activityParent.GetComponent<UIGrid>().Reposition();
	}

	/// <summary>
	/// Name, prize, icon and maximum plays come from the config model. Plays already used come from
	/// the session's model with the same Id.
	/// </summary>
	void setActivityUI(GameObject go, ActivityModel model){
		go.GetComponent<Activity>().setId(model.Id);
		go.GetComponent<Activity>().setActivityName(model.getName());
		go.GetComponent<Activity>().setAwardSprite(model.getPrize());
		go.GetComponent<Activity>().setBgSprite(model.getIcon());
		
		ActivityModel pModel = PlayerSession.getInstance().GetActivityModelById(model.Id);
		// Remaining plays are clamped at zero: with a maximum of 3 and 5 plays used, the result is
		// 0 rather than -2.
		int times = model.getMaxPlayTimes() - pModel.PlayTimes;
		if(times <= 0){
			times = 0;
		}
		
		go.GetComponent<Activity>().setLeftPlayTimesLabel(times);
	}
	
	GameObject CreateActivity () {

		GameObject tmpPrefab;
		tmpPrefab = Instantiate (activityPrefab) as GameObject;
		return tmpPrefab;
	}

	// 点击关闭活动面板按钮处理
	void ClosePopupHandler(GameObject go) {
		MusicManager.GetInstance ().PlayUIAudio (14024);
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.ActivityMenuPanel);
		PanelController.getInstance ().HideBlackBackGround ();
	}

	/// <summary>
	/// Performs the same steps as ClosePopupHandler, but as a public method.
	/// </summary>
	public void ClosePanel(){
		MusicManager.GetInstance ().PlayUIAudio (14024);
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.ActivityMenuPanel);
		PanelController.getInstance ().HideBlackBackGround ();
	}

	//显示签到面板
	void SignInHandler (GameObject go) {
		// This popup and its background are hidden before the duty panel and a new background are
		// shown. After that the UI is notified to show the sign-in items.
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.ActivityMenuPanel);
		PanelController.getInstance ().HideBlackBackGround ();
		PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.DutyMenuPanel);
		PanelController.getInstance().ShowBlackBackGround();
		NotifyUtil.SendNotifyToUI (GamePlayPanelEnum.OnShowSignItems, null);
	}

	//显示大礼包面板
	 void BIgBagGiftHandler(GameObject go){
		// Same swap as the sign-in handler, but it opens the bargain gift panel and sends no
		// notification.
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.ActivityMenuPanel);
		PanelController.getInstance().HideBlackBackGround();
		PanelController.getInstance ().DisplayPopup (PanelController.UIPanelEnum.BargainGiftMenuPanel);
		PanelController.getInstance ().ShowBlackBackGround ();
	}

		
	
}
