/*
 * One purchasable gift bag entry, identified by Id, that routes a buy click according to the bag's
 * configured type. Hero and recharge bags go through the Android SMS purchase, with callbacks on
 * this component. Shop bags are paid through BuyAndRechargeUtil.Buy, and the two special bags go
 * to SMSBuyItemGift. The success callbacks grant the rewards or the recharge, report the purchase,
 * and hide the entry when the config marks it to disappear.
 */
using System;
using UnityEngine;

public class Gift : MonoBehaviour {

	public Transform buyButton;
	public GameObject thisGift;
	public UILabel priceLabel;

	/// <summary>
	/// Set by GiftBagPanel right after the entry is instantiated; the click handler buys with this
	/// id.
	/// </summary>
	private int id;

	public int Id{
		get{ return id;}
		set{ id = value;}
	}

	// Use this for initialization
	void Start () {
		UIEventListener.Get (buyButton.gameObject).onClick += BuyGiftHandler;
	}

	//购买礼包
	void BuyGiftHandler(GameObject go){
		MusicManager.GetInstance ().PlayUIAudio (14024);
		BuyGiftBag (id);
	}

	//购买礼包
	public void BuyGiftBag(int modelId){
		GiftBagModel giftModel = ConfigContext.GetInstance ().GetGiftBagModelById (modelId);
		GiftBagEnum giftType = giftModel.Type;

		switch (giftType) { 
		case GiftBagEnum.HeroGift: //英雄优惠
			HeroModel cModel = ConfigContext.GetInstance ().GetHeroByID (giftModel.HeroId);
			if (Application.platform == RuntimePlatform.Android) {
				// The SMS code comes from the hero's unlock id, while the callbacks receive the
				// gift bag's id.
				AndroidSDKManager.GetInstance ().SMSBuyItems (cModel.getUnLockSMSId ().ToString (), BuyMYYGiftSuccess, BuyMYYGiftFail, giftModel.Id);
			}
			break;
		case GiftBagEnum.Recharge: //直降优惠
			// For this type Goods holds one recharge id as text. int.Parse throws if it is not a
			// plain integer.
			RechargeModel rModel = ConfigContext.GetInstance ().GetRechargeById (int.Parse(giftModel.Goods) );

			if (Application.platform == RuntimePlatform.Android) {
				AndroidSDKManager.GetInstance ().SMSBuyItems(rModel.SMSNum.ToString(), 
			                                             BuyXianGouYouHuiSucess, 
			                                             BuyXianGouYouHuiFail, rModel.Id);
			}
			break;
		case GiftBagEnum.ShopItem://礼包优惠
			// For shop bags Goods holds a shop id, and the price item and count are read from that
			// shop model.
			ShopModel sModel = ConfigContext.GetInstance().GetShopById(int.Parse(giftModel.Goods));
			int priceItemError = sModel.getPriceItemId();
			int priceError = sModel.getPriceItemCount();
			if(BuyAndRechargeUtil.Buy(priceItemError, priceError, null)){
				LoadingController.Instance.LogOut();
			}
			break;
		case GiftBagEnum.CunZhangZhuFu: //村长大礼包
			BuyAndRechargeUtil.SMSBuyItemGift(id);
			break;
		case GiftBagEnum.ZhiZunDaoJuLiBao://至尊礼包
			BuyAndRechargeUtil.SMSBuyItemGift(id);
			break;
		default:
			break;
		}
	}

	//购买MYY优惠成功
	public void BuyMYYGiftSuccess(int modelId){
		Debug.Log("buy myy success....");
		GiftBagModel gModel = ConfigContext.GetInstance().GetGiftBagModelById(modelId);
		// Goods is a list such as "1,5;2,3,10", with entries split by ';' and fields by ','. Type
		// 1 unlocks the clothes whose id is in field 1. Type 2 saves the item in field 1 with the
		// count in field 2. This example grants clothes 5 and ten of item 3.
		string[] goods = gModel.Goods.Split(';');
		for(int i = 0; i < goods.Length ;i++){
			
			string[] rewardGoods = goods[i].Split(',');
			if(int.Parse(rewardGoods[0]) == 1){ //购买英雄
				BuyAndRechargeUtil.UnlockClothes(int.Parse(rewardGoods[1]), null, null);
			}
			if(int.Parse(rewardGoods[0]) == 2){ //购买道具
				BuyAndRechargeUtil.SaveItem(int.Parse(rewardGoods[1]), int.Parse(rewardGoods[2]));
			}
		}
		
		NotifyUtil.SendNotifyToUI (GamePlayPanelEnum.OnShowHeroInfo,null);
		LoadingController.Instance.LogOut ();

		// Both outcomes upload the bag's SMS cost with a timestamp; the last argument is 1 on
		// success and 0 on failure.
		string tmpTimeStr = BuyAndRechargeUtil.ConvertDateTimeInt (DateTime.Now).ToString();
		int tmpCost = gModel.SMS;

		LoadingController.Instance.UpLoadRecharge(tmpCost, tmpTimeStr, 1);


		// IsDisappear == 1 hides this entry and asks the UI to lay the grid out again.
		if(gModel.IsDisappear == 1){
			Hide();
			NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnRepositoin, null);
		}
	}

	//购买MYY优惠处理失败
	public void BuyMYYGiftFail(int modelId){
		Debug.Log("buy myy fail....");
		GiftBagModel gModel = ConfigContext.GetInstance().GetGiftBagModelById(modelId);

		string tmpTimeStr = BuyAndRechargeUtil.ConvertDateTimeInt (DateTime.Now).ToString();
		int tmpCost = gModel.SMS;
		LoadingController.Instance.UpLoadRecharge(tmpCost, tmpTimeStr, 0);

	}

	//隐藏优惠礼包
	public void Hide(){
		thisGift.SetActive (false);
	}

	//改变价格文本
	public void ChangePriceLabel(string price){
	
		priceLabel.text = price.ToString ();
	}


	//消费直接优惠 购买成功
	public void BuyXianGouYouHuiSucess(int modelId){
		// RechargeSuccess gets the recharge id, but the disappear flag is read from this entry's
		// own gift bag id.
		BuyAndRechargeUtil.RechargeSuccess (modelId);
		GiftBagModel gModel = ConfigContext.GetInstance().GetGiftBagModelById(id);
		Debug.Log("xian gou you hui-->" + gModel.IsDisappear);
		if(gModel.IsDisappear == 1){
			Hide();
			NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnRepositoin, null);
		}
	}

	//消费直接优惠 购买失败
	public void BuyXianGouYouHuiFail(int modelId){
		BuyAndRechargeUtil.RechargeFail (modelId);
	}
}
