/*
 * Buy button of a gift bag panel: a click fetches gift bag 7005 and, on Android, starts an SMS
 * purchase with success and failure callbacks. Both callbacks report the result through
 * BuyAndRechargeUtil and then close the parent panel's SMS panel.
 */
using UnityEngine;

public class ZhiZuDaoJuLiBaoPanel : MonoBehaviour {
	
	public Transform buyButton;
	public UILabel buyTextLabel;
	
	
	public ItemPopupPanel parentPanelScript;
	int giftBuyId = 7005;
	
	
	
	void Start ()
	{
		UIEventListener.Get (buyButton.gameObject).onClick += BuyButtonHandler;
	}
	
	
	
	
	void BuyButtonHandler (GameObject go)
	{
//硬件音乐改造
		MusicManager.GetInstance().PlayUIAudio(14024);
		
		GiftBagModel gift = ConfigContext.GetInstance ().GetGiftBagModelById (giftBuyId);
		
		// On platforms other than Android, the click only plays the sound.
		if (Application.platform == RuntimePlatform.Android) {
			
			AndroidSDKManager.GetInstance ().SMSBuyItems (gift.SMS.ToString (), BuyZhiZunDaoJuSuccess, BuyZhiZunDaoJuFail, giftBuyId);
			
		}
		
		
	}
	
	public void BuyZhiZunDaoJuSuccess (int giftId)
	{		
		BuyAndRechargeUtil.SMSBuyItemGiftSuccess (giftId);
		parentPanelScript.CloseSMSPanel ();
	}
	
	public void BuyZhiZunDaoJuFail (int giftId)
	{		
		BuyAndRechargeUtil.SMSBuyItemGiftFail (giftId);
		parentPanelScript.CloseSMSPanel ();
	}
	
}
