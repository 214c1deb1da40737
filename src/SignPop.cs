/*
 * Runs the daily sign-in popup. Each time it is enabled, it staggers three clouds in and sets the
 * sign-in buttons from today's flag. It then destroys the old day cells and rebuilds one SignList
 * per model, spread over several frames. Cells share state with it: resetSignListEvent clears
 * every cell's highlight, SignListBuQianFuc holds the last clicked cell's BuQian action, and
 * doMySignInOver holds today's cell callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SignPop : MonoBehaviour {
	
	public Transform panelParent;
	
	public Transform panelNextThreeDaysParent;
	
	public GameObject prefab;
	
	public Transform signInButton;
	
	public Transform canNotSignInButton;

	public UISprite buQianIcon;
	
	public UILabel buQianLabel;
	
	public Transform buQianButton;
	
	public Transform canNotBuQianButton;

	public Transform flyEndPoint;
	
	public Vector3[] myLoactionPositions;

	public List<GameObject> cloudList = new List<GameObject>(); 
	
	private SignListBuQian _signListBuQianFuc;
	public SignListBuQian SignListBuQianFuc{
		get{return _signListBuQianFuc;}
		set{_signListBuQianFuc = value;}
	}
	
	public static SignPop instance = null;
	public static SignPop GetInstance()
	{
		return instance;
	}
	
	void Awake()
	{
		instance = this;
	}

	public delegate void RestSignListBG();
	/// <summary>
	/// Each built cell adds its RestBackGround here. DoResetSignListBG raises the event before a
	/// cell highlights itself.
	/// </summary>
	public event RestSignListBG resetSignListEvent;
	
	public delegate void SignInOverDelegate();
	public SignInOverDelegate doMySignInOver;
	
	public delegate bool SignListBuQian();//总的补签按钮绑定的方法
	// Use this for initialization
	void Start () {
		UIEventListener.Get(buQianButton.gameObject).onClick += this.TotalSignListBuQianHandler;
		UIEventListener.Get(signInButton.gameObject).onClick += this.SignInHandler;
	}
	
	void Disable(){
		resetSignListEvent = null;
	}
	
	void TotalSignListBuQianHandler(GameObject go){
		MusicManager.GetInstance().PlayUIAudio(14024);
		DoBuQianHandler();
	}
	
	/// <summary>
	/// Runs the stored BuQian action. Only when it returns true is the action dropped and the
	/// button swapped for the disabled one, so a failed purchase leaves both in place for another
	/// try.
	/// </summary>
	public void DoBuQianHandler(){
		if(SignListBuQianFuc != null && SignListBuQianFuc()){
			SignListBuQianFuc = null;
			buQianButton.gameObject.SetActive(false);
			canNotBuQianButton.gameObject.SetActive(true);
		}
	}
	
	void SignInHandler(GameObject go){
		MusicManager.GetInstance().PlayUIAudio(14024);
		// While IsSignIn is nonzero, a click only plays the sound.
		if( PlayerSession.getInstance().PlayerInfo.IsSignIn == 0){

			PlayerSession.getInstance().SaveToDayHaveSignIn(1);
			// Uses the same day-in-loop formula as SignList.UpdateUI, so the saved day matches the
			// cell marked as today.
			int signDay = (PlayerSession.getInstance().PlayerInfo.SignInDays - 1) % MyParameter.signInLoopDays + 1;
			PlayerSession.getInstance().SaveHaveSignInByDay(signDay);
			SignInModel todaySignInModel = ConfigContext.GetInstance().GetSignInModelByDay(signDay);

			//发奖励
			BuyAndRechargeUtil.SaveItem(todaySignInModel.getPrizeItemId(), todaySignInModel.getPrizeItemCount());
			DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, (ItemTypeStaticEnum)todaySignInModel.getPrizeItemId(), string.Empty, todaySignInModel.getPrizeItemCount(), 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.SignReward);
			DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.Sign, (VirtualMoneyEnum)todaySignInModel.getPrizeItemId(), todaySignInModel.getPrizeItemCount(), PlayerSession.getInstance().GetItemModelById(todaySignInModel.getPrizeItemId()).getCount());
		
			AchievementController.getInstance().ChangeSignInDaysAchieve(1);

			canNotSignInButton.gameObject.SetActive(true);
			signInButton.gameObject.SetActive(false);
			//回调签到成功的函数
			if(doMySignInOver != null){
				doMySignInOver();
			}
			
			// Closing is delayed by 1.5 s, which leaves time for the prize icon's flight and its
			// 0.6 s hide.
			Invoke("CloseThisPop", 1.5f);
		}
	}
	
	void CloseThisPop(){
		// The close is skipped if the popup was already hidden during the delay. The guide check
		// runs either way.
		if(gameObject.activeSelf)
			PopViewCloseControl.GetInstance().CloseAllPop();
		if (PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 1)
		{
			MainMenuPanel.main.ShowCunZhangZhuFu();
		}
	}

	void ShowCloud1()
	{
		cloudList[1].SetActive(true);
	}
	
	void ShowCloud0()
	{
		cloudList[0].SetActive(true);
	}
	
	void ShowCloud2()
	{
		cloudList[2].SetActive(true);
	}
	
	void OnEnable(){
		Invoke("ShowCloud0",0);
		Invoke("ShowCloud1",0.6f);
		Invoke("ShowCloud2",1.2f);
		if(PlayerSession.getInstance().PlayerInfo.IsSignIn == 0){
			canNotSignInButton.gameObject.SetActive(false);
			signInButton.gameObject.SetActive(true);
		}else{
			canNotSignInButton.gameObject.SetActive(true);
			signInButton.gameObject.SetActive(false);
		}
		// Old cells are destroyed, so their RestBackGround handlers are dropped from resetSignListEvent.
		resetSignListEvent = null;
		GameObjectUtil.DestroyChildren(panelParent);
		GameObjectUtil.DestroyChildren(panelNextThreeDaysParent);
		List<SignInModel> models = PlayerSession.getInstance().GetAllSignInModelList();
		StartCoroutine(UpdateModel(models));
	}
	
	/// <summary>
	/// Waits one frame, then builds one cell per frame. The first four models go under panelParent
	/// and the rest under panelNextThreeDaysParent, each placed at myLoactionPositions[i], so that
	/// array needs an entry for every model.
	/// </summary>
	IEnumerator UpdateModel(List<SignInModel> models){
		yield return null;
		for(int i = 0 ; i < models.Count ; i++){
			GameObject go = CreatePrefab();
			if(go != null){
				if(i < 4){
					go.transform.parent = this.panelParent;
					// The fly target is given relative to the cell's own parent, because the two
					// parents sit at different positions.
					go.GetComponent<SignList>().SetFlyEndPoint(flyEndPoint.localPosition,this.panelParent.localPosition);
				}else{
					go.transform.parent = this.panelNextThreeDaysParent;
					go.GetComponent<SignList>().SetFlyEndPoint(flyEndPoint.localPosition,this.panelNextThreeDaysParent.localPosition);
				}
				go.transform.localScale = Vector3.one;
				go.transform.localPosition = myLoactionPositions[i];
				go.SetActive(true);
				go.GetComponent<SignList>().UpdateUI(models[i]);
				resetSignListEvent += go.GetComponent<SignList>().RestBackGround;
				yield return null;
			}
		}
	}
	
	private GameObject CreatePrefab(){
		GameObject go = Instantiate(this.prefab) as GameObject;
		return go;
	}
		
	/// <summary>
	/// Stores the clicked cell's action and shows the configured BuQian cost icon and count. The
	/// BuQian button is enabled only if the player's record for that day has IsCanBuQian equal to
	/// 1.
	/// </summary>
	public void ShowBuQian(int signId,SignListBuQian fuction){
		this.SignListBuQianFuc = fuction;
		SignInModel signInModel = ConfigContext.GetInstance().GetSignInModelById(signId);
		SignInModel dbSignInModel = PlayerSession.getInstance().GetSignInModelById(signId);
		//图片
		int itemId = signInModel.getBuQianCostItemId();
		ItemModel itemModel = ConfigContext.GetInstance().GetItemById(itemId);
		buQianIcon.spriteName = itemModel.getIcon();
		//物品数量
		int count = signInModel.getBuQianCostCount();
		buQianLabel.text = count.ToString();
		
		if(dbSignInModel.IsCanBuQian == 1){
			buQianButton.gameObject.SetActive(true);
			canNotBuQianButton.gameObject.SetActive(false);
		}else{
			buQianButton.gameObject.SetActive(false);
			canNotBuQianButton.gameObject.SetActive(true);
		}
	}
	public void DoResetSignListBG(){
		resetSignListEvent();
	}
}
