/*
 * Shows the unlock-success popup for a clothes model. ChangeUIInfo fills in the name and icon,
 * spawns the model and pops the panel in. The confirm, close and share buttons all end in
 * CloseAndSaveAchieve. PlayerSession.isCanShareNow works as a lock that blocks a second share
 * until the first one ends or fails. The static instance is set in Awake.
 */
using UnityEngine;

public class ShowUnlockHeroSuccess : MonoBehaviour {
	public UILabel ClothesName;
	public UISprite clothesIcon;
	public Transform heromodel;
	public Transform bestviewformodel;
	public Transform sureButton;
	public Transform closeButton;
	public Transform shareButton;
	public GameObject GameIcon;
	
	private static ShowUnlockHeroSuccess instance = null;
	
	public static ShowUnlockHeroSuccess GetInstance(){
		return instance;
	}
	void Awake(){
		instance = this;
	}
	
	// Use this for initialization
	void Start () {
		UIEventListener.Get(closeButton.gameObject).onClick += this.SureButtonHandler;
		UIEventListener.Get(sureButton.gameObject).onClick += this.SureButtonHandler;
		UIEventListener.Get(shareButton.gameObject).onClick += this.ShareButtonHandler;
	}

	private void SureButtonHandler(GameObject go){
		CloseAndSaveAchieve();
	}


	/// <summary>
	/// Reopens sharing, applies the unlock achievement, and closes the popup only if
	/// PopViewGamePlayControl exists. It is also the completion callback passed to both share
	/// calls.
	/// </summary>
	private void CloseAndSaveAchieve(){
		PlayerSession.getInstance ().isCanShareNow = true;
		//更换头衔
		AchievementController.getInstance().ChangeRoleUnlockAchieve(1);
		
		if(PopViewGamePlayControl.getInstance() != null)
			PopViewGamePlayControl.getInstance().CloseUnlockHeroSuccessPop();
	}

	private void ShareButtonHandler(GameObject go){
		if(!PlayerSession.getInstance().isCanShareNow){
			return;
		}
		PlayerSession.getInstance ().isCanShareNow = false;
		// The flag is cleared before sharing and set back in the catch, so a share call that
		// throws does not leave the share button dead.
		try{
			if(PlayerSession.getInstance().PlayerInfo.IsGetEveryDaySharePrize == 0)
			{
				AndroidSDKManager.GetInstance().WeiChatShare(this.CloseAndSaveAchieve);
			}
			else
			{
			// The buttons are hidden and GameIcon is shown before the screen capture, which keeps
			// the buttons out of the shot. ChangeUIInfo turns them back on.
			GameIcon.SetActive(true);
			
			sureButton.gameObject.SetActive(false);
			shareButton.gameObject.SetActive(false);
			AndroidSDKManager.GetInstance().CaptureScreenAndShare(0,0,1,1,this.CloseAndSaveAchieve);
			}
		}
		catch (System.Exception ex){
			Debug.Log("share error-->"+ex);
			PlayerSession.getInstance ().isCanShareNow = true;
		}
		
	}
	
	public void ChangeUIInfo(ClothesModel configClothesModel){
		GameIcon.SetActive(false);
		
		sureButton.gameObject.SetActive(true);
		shareButton.gameObject.SetActive(true);
		if(ClothesName!=null){
			ClothesName.text = configClothesModel.getShowName();
		}
		if(clothesIcon!=null){
			clothesIcon.spriteName = configClothesModel.getBigIcon();
		}
		GameObject clothesGameObj = GameAssetPool.GetInstance().GetPrefab(configClothesModel.getClothesName(),configClothesModel.getAssetPass());
		GameObjectUtil.DestroyChildren(heromodel);
		Transform trans = GameObjectUtil.InstantiateObject(clothesGameObj.transform);
		trans.transform.parent = heromodel;
		// The copy stays inactive while it is reparented, posed at bestviewformodel and given the
		// parent's layer down to its children. Only then is it switched on.
		trans.gameObject.SetActive(false);
		int layer = heromodel.gameObject.layer;
		trans.gameObject.layer = layer;
		trans.transform.localPosition = bestviewformodel.localPosition;
		trans.transform.localRotation = bestviewformodel.localRotation;
		trans.transform.localScale = bestviewformodel.localScale;
		GameObjectUtil.CopyParentLayerToChildren(trans);
		trans.gameObject.SetActive(true);
		ScalePrize(this.gameObject,0.2f,Vector3.one);
	}
	
	public void ScalePrize(GameObject go, float time, Vector3 maxScale)
	{
		go.transform.localScale = Vector3.zero;
		TweenScale.Begin (go, time, maxScale);
	}
}
