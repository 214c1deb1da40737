/*
 * One purchasable row in the item shop list. ItemPopupPanel fills in its icon, price, count and
 * toolId, and its buy button then purchases the shop entry with that id. A purchase sets a shared
 * PlayerSession busy flag and asks BuyAndRechargeUtil.Buy to pay. If payment succeeds, it stores
 * every item in the entry, records analytics, shows an alert, tells the UI to refresh counts,
 * calls LoadingController's logout and clears the flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class Item : GameBasePanel
{
		/// <summary>
		/// Both icon sprites receive the same sprite name from SetIconSprite.
		/// </summary>
		public UISprite iconSprite;
		public UISprite iconSmallSprite;
		/// <summary>
		/// Shows the icon of the currency the price is paid in.
		/// </summary>
		public UISprite saleTypeIconSprite;

		public UILabel priceLabel;
		public UILabel count;
		public UILabel CountText;

		//item分类
		public GameObject Mix;
		/// <summary>
		/// Hidden together with the count label for mixed entries, which show Mix instead.
		/// </summary>
		public GameObject countParent;
		public UILabel itemUseDescLabel;			//道具介绍

		/// <summary>
		/// Id of the ShopModel this row buys; ItemPopupPanel assigns it after instantiating the
		/// row.
		/// </summary>
		private int _toolId;
		private int _price;
		public Transform buyToolsButton;

		public int toolId {
				get{ return this._toolId;}
				set{ this._toolId = value;}
		}

		public int price {
				get{ return this._price;}
				set{ this._price = value;}
		}

		private int _saleType;

	
		void Start ()
		{
				UIEventListener.Get (buyToolsButton.gameObject).onClick += this.BuyItemsHandler;
		}

		/// <summary>
		/// The click sound plays even when the click is ignored, because a purchase is already
		/// flagged as running in PlayerSession.
		/// </summary>
		private void BuyItemsHandler (GameObject go)
		{
				MusicManager.GetInstance ().PlayUIAudio (14024);
				if (PlayerSession.getInstance ().isBuyItem) {		
						return;
				}
				DoBuyItem ();
		}

		/// <summary>
		/// The busy flag is set before payment and cleared only at the end of the success branch.
		/// DoBuyItem itself is passed to Buy as its callback, so the same purchase can run again
		/// through that path.
		/// </summary>
		private void DoBuyItem ()
		{
				PlayerSession.getInstance ().isBuyItem = true;
				ShopModel shopModel = ConfigContext.GetInstance ().GetShopById (toolId);
				int buyItemId = shopModel.getPriceItemId ();
				int buyItemCount = shopModel.getPriceItemCount ();

				if (BuyAndRechargeUtil.Buy (buyItemId, buyItemCount, this.DoBuyItem)) {

						// The dictionary maps item id to quantity; each pair is saved to the
						// player and counted separately in the statistics.
						Dictionary<int,int> items = shopModel.getItemsDic ();

						foreach (KeyValuePair<int,int> item in items) {
			
								BuyAndRechargeUtil.SaveItem (item.Key, item.Value);
			
								DataEyeEvent.GetInstance ().ItemStatistics (ItemStatisticalWayEnum.Buy, (ItemTypeStaticEnum)item.Key, string.Empty, item.Value, buyItemCount, (VirtualMoneyEnum)buyItemId, ItemStatisticalReasonEnum.Buy);

								// The remaining balance is read after the loop has already saved
								// items, so it reflects the state after the payment.
								DataEyeEvent.GetInstance ().VirtualMonetaryProduceStatistics (VirtualGoodsSourceStatisticalTypeEnum.Consume, VirtualMoneyReason.ItemBuy, (VirtualMoneyEnum)buyItemId, buyItemCount, PlayerSession.getInstance ().GetItemModelById (buyItemId).getCount ());

								if (PlayerSession.getInstance ().IsViewSuperMaketOnPausePop) {					//在暂停界面购买的
										DataEyeEvent.GetInstance ().BuyEachItemOnPausePopDistribute ((ItemTypeStaticEnum)item.Key);
								}
						}

						// The pause-screen purchase is counted once per purchase, while the
						// per-item distribution above is counted once per item.
						if (PlayerSession.getInstance ().IsViewSuperMaketOnPausePop) {
								DataEyeEvent.GetInstance ().BuyItemOnPausePop ();
						}

						BuyAndRechargeUtil.SaveBuyItemAchieve (shopModel);

						AlertTextModel alertModel = ConfigContext.GetInstance ().GetAlertTextById (12009);
						Alert.ShowSingle (alertModel.getText (), alertModel.getTime ());
						NotifyUtil.SendNotifyToUI (GamePlayPanelEnum.OnShowItemCount, null);

						LoadingController.Instance.LogOut ();		//buy logout
						PlayerSession.getInstance ().isBuyItem = false;
				}
		}

	public void SetCuontLabel(string counts)
	{
		count.text = counts;
	}

	public void HideCountLabel()
	{
		// Mixed entries have no single item count, so the count area is swapped for the Mix
		// object.
		countParent.SetActive (false);
		Mix.gameObject.SetActive(true);
	}

		public void SetIconSprite (string icon)
		{
				iconSprite.spriteName = icon;
				iconSmallSprite.spriteName = icon;
		}

		public void SetPrice (string price)
		{
				priceLabel.text = price;
		}

		public void SetSaleTypeSprite (string itemName)
		{
				saleTypeIconSprite.spriteName = itemName;
		}

		//道具介绍
		public void SetItemUseDesc(string desc)
		{
				// The description label is optional on the prefab, so a missing label is skipped
				// silently.
				if (null != itemUseDescLabel) {
						itemUseDescLabel.text = desc;
				}
		}
}
