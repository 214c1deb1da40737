/*
 * Drives one day cell in the sign-in popup. UpdateUI sets the prize icon, count and signed state
 * from a SignInModel, and today's cell registers SignInOverFuc with SignPop. Clicking a cell
 * clears every cell's highlight through SignPop, highlights this one, and hands DoBuQian to
 * SignPop's shared BuQian button. A successful BuQian or sign-in flies a copy of the prize icon
 * toward SignPop's flyEndPoint.
 */
using UnityEngine;

public class SignList : MonoBehaviour {
	public UISprite prizeIcon;
	public UISprite flyIcon;
	public UILabel prizeNumLabel;
	public UILabel signDay;
	public UISprite haveSignIcon;
	public UISprite canBuQianIcon;
	public UISprite shengGuangSprite;
	
	public UISprite buQianInfoTransform;

	private int signId;

	public Color selectedColor ;
	public Color defaultColor ;

	private Color todayColor = new Color(0.996f,0.996f,0.5764f,1f);
	private Color outLineColor = new Color(0.4549f,0.4549f,0.4549f,1f);
	public string selectedSpriteName = "Bottom32x32_150";
	public string notSelectSpriteName = "Bottom32x32_150";
	
	private Vector3 flyEndPoint;
	// Use this for initialization
	void Start () {
		UIEventListener.Get(buQianInfoTransform.gameObject).onClick += this.BuQianHandler;
	}
	
	void BuQianHandler(GameObject go){
		SignPop.GetInstance().DoResetSignListBG();
		
		buQianInfoTransform.spriteName = selectedSpriteName;
		buQianInfoTransform.transform.GetComponent<UIWidget>().color = selectedColor;
		
		SignPop.GetInstance().ShowBuQian(signId,this.DoBuQian);
	}
	
	/// <summary>
	/// Runs when SignPop's BuQian button calls it. If Buy returns true, the prize is saved, the day
	/// is marked signed and the icons switch. Returning true tells SignPop to disable its button.
	/// </summary>
	bool DoBuQian(){
		SignInModel signInModel = ConfigContext.GetInstance().GetSignInModelById(signId);
		
		if(BuyAndRechargeUtil.Buy(signInModel.getBuQianCostItemId(),signInModel.getBuQianCostCount(),SignPop.GetInstance().DoBuQianHandler))
		{
			//保存签到并通知主界面
			BuyAndRechargeUtil.SaveItem(signInModel.getPrizeItemId(), signInModel.getPrizeItemCount());
			PlayerSession.getInstance().SaveHaveSignIn(signId);
			haveSignIcon.gameObject.SetActive(true);
			canBuQianIcon.gameObject.SetActive(false);
			FlyAnimation();
			return true;
		}
		return false;
	}
	
	public void UpdateUI(SignInModel pModel){
		signId = pModel.Id;
		SignInModel signInModel = ConfigContext.GetInstance().GetSignInModelById(pModel.Id);
		//图片
		int itemId = signInModel.getPrizeItemId();
		ItemModel itemModel = ConfigContext.GetInstance().GetItemById(itemId);
		prizeIcon.spriteName = itemModel.getIcon();
		flyIcon.spriteName = itemModel.getIcon();
		//物品数量
		int count = signInModel.getPrizeItemCount();
		prizeNumLabel.text = count.ToString();
		// Maps the running day count into the loop. With a loop of 7, SignInDays 9 gives (8 % 7) +
		// 1 = 2. SignInDays 0 gives 0, because the C# remainder keeps the sign of the dividend.
		int signDay = (PlayerSession.getInstance().PlayerInfo.SignInDays - 1) % MyParameter.signInLoopDays + 1;
		if(signInModel.Day == 2 || signInModel.Day == 7)
		{
			shengGuangSprite.gameObject.SetActive(true);
		}
		else
		{
			shengGuangSprite.gameObject.SetActive(false);
		}
		if(signDay == signInModel.Day){
			// Only today's cell registers this callback, so SignPop's sign-in button flies this
			// cell's prize icon.
			SignPop.GetInstance().doMySignInOver = SignInOverFuc;
			
			buQianInfoTransform.spriteName = selectedSpriteName;
			buQianInfoTransform.transform.GetComponent<UIWidget>().color = selectedColor;
			
			this.signDay.text = "今天";
			this.signDay.color = todayColor;
			this.signDay.effectStyle = UILabel.Effect.Outline;
			this.signDay.effectColor = outLineColor;
			
			if(PlayerSession.getInstance().PlayerInfo.IsSignIn == 0){
				haveSignIcon.gameObject.SetActive(false);
			}else{
				haveSignIcon.gameObject.SetActive(true);
			}
			canBuQianIcon.gameObject.SetActive(false);
		}else{
			// Past days show signed, then BuQian-able, then neither, in that order of priority.
			if(pModel.IsSignIn == 1){
				haveSignIcon.gameObject.SetActive(true);
				canBuQianIcon.gameObject.SetActive(false);
			}else if(pModel.IsCanBuQian == 1){
				haveSignIcon.gameObject.SetActive(false);
				canBuQianIcon.gameObject.SetActive(true);
			}else{
				haveSignIcon.gameObject.SetActive(false);
				canBuQianIcon.gameObject.SetActive(false);
			}
			this.signDay.text = "第"+signInModel.Day+"天";
		}
	}

	public void RestBackGround(){
		buQianInfoTransform.spriteName = notSelectSpriteName;
		buQianInfoTransform.transform.GetComponent<UIWidget>().color = defaultColor;
	}

	public void SignInOverFuc(){
		this.haveSignIcon.gameObject.SetActive(true);
		FlyAnimation();
	}
	
	public void SetFlyEndPoint(Vector3 endPoint,Vector3 parentPoint){
		// The end point is stored relative to the cell's parent, since both points arrive as local
		// positions of different transforms.
		this.flyEndPoint = endPoint - parentPoint;
	}
	
	public void FlyAnimation(){
		// Cancelling the pending hide lets a repeated call restart the flight. The 0.6 s hide
		// lands just after the 0.5 s tween ends.
		CancelInvoke("HideFlyIcon");
		flyIcon.gameObject.SetActive(true);
		TweenPosition.Begin (flyIcon.gameObject,0.5f,flyEndPoint - this.gameObject.transform.localPosition);
		Invoke("HideFlyIcon",0.6f);
	}
	
	private void HideFlyIcon(){
		flyIcon.gameObject.SetActive(false);
	}
}
