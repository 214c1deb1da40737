/*
 * Popup offering one fixed gift bag. The close button hides it and its black background. The buy
 * button starts an SMS purchase on Android, with success and failure callbacks on this component.
 */
using UnityEngine;

public class CunZhangZhuFuPanel : MonoBehaviour {

	public Transform colseButton;
	public UILabel buyTextLabel;
	public Transform buyButton;

	/// <summary>
	/// Config id of the bag sold here; it is passed to SMSBuyItems along with the callbacks.
	/// </summary>
	private int giftBuyId = 7004;

	// Use this for initialization
	void Start () {
		UIEventListener.Get (colseButton.gameObject).onClick += CloseButtonHandler;
		UIEventListener.Get (buyButton.gameObject).onClick += BuyButtonHandler;
	}

	//关闭面板
	void CloseButtonHandler(GameObject go){
		MusicManager.GetInstance ().PlayUIAudio (14024);
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.CunZhangZhuFuPanel);
		PanelController.getInstance ().HideBlackBackGround ();
	}

	//购买村长礼包处理
	void BuyButtonHandler(GameObject go){
		MusicManager.GetInstance ().PlayUIAudio (14024);
		GiftBagModel giftModel = ConfigContext.GetInstance().GetGiftBagModelById(giftBuyId);
		// On other platforms a click only plays the sound and no purchase starts.
		if (Application.platform == RuntimePlatform.Android) {
			AndroidSDKManager.GetInstance().SMSBuyItems(giftModel.SMS.ToString(), BuyCunZhangSuccess, BuyCunZhangFail, giftBuyId);
		}
	}

	//购买成功
	public void BuyCunZhangSuccess(int giftId){
		BuyAndRechargeUtil.SMSBuyItemGiftSuccess (giftId);
		// On success the popup closes; on failure it stays open.
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.CunZhangZhuFuPanel);
		PanelController.getInstance ().HideBlackBackGround ();
	}

	//购买失败
	public void BuyCunZhangFail(int giftId){
		BuyAndRechargeUtil.SMSBuyItemGiftFail (giftId);
	}
}
