/*
 * Item purchase popup, opened either from the main menu or during gameplay. OnSetItemUIType
 * records which context opened it. That context picks between the one-time premium gift pack view
 * and the normal list, and later decides how ClosePanel hides the popup. The normal list is
 * rebuilt from the shop config: one Item row is instantiated per shop entry, in ShowOrder order.
 * OnShowItemCount refreshes the owned counts shown on existing rows after a purchase.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class ItemPopupPanel : GameBasePanel
{
		//选择道具界面
		public Transform closeMenu;
		/// <summary>
		/// Its close path always takes the gameplay route, whatever type was set.
		/// </summary>
		public Transform closeMenu2;

		public Transform panelParent;
		public GameObject toolsPrefab;

	public	GameObject normalBuyItemsGameObject;
		public GameObject zhiZunDaoJuLiBaoGameObject;
		

		/// <summary>
		/// Set by OnSetItemUIType and read by ClosePanel. Before the first call it holds the enum's
		/// default value.
		/// </summary>
		private ItemBuyUIType itemBuyType;

		// Use this for initialization
		void Start ()
		{
				UIEventListener.Get (closeMenu.gameObject).onClick += this.ClosePopupHandler;
				UIEventListener.Get (closeMenu2.gameObject).onClick += this.CloseSMSPopupHandler;
		}

		public void OnSetItemUIType (ItemBuyUIType type)
		{

				itemBuyType = type;

				// In gameplay the gift pack is shown at most once per raised session flag, and
				// only while the player has not bought it. Clearing the flag makes the next open
				// show the normal list.
				if (type==ItemBuyUIType.GamePlay) {
						if (PlayerSession.getInstance ().isShowZhiZuDaoJuLiBao 
								&& 0==PlayerSession.getInstance ().PlayerInfo.IsBuyZhiZunDaoJuLiBao) {  //是否弹过出至尊道具礼包 
								ShowZhiZunDaoJuLiBao ();
								PlayerSession.getInstance ().isShowZhiZuDaoJuLiBao = false;
						} else {
								ShowBuyItems ();
						}
				} else if (type==ItemBuyUIType.Main) {
						ShowBuyItems ();
				}
				
		}


		private void ShowBuyItems()
		{
				normalBuyItemsGameObject.SetActive (true);
			zhiZunDaoJuLiBaoGameObject.SetActive(false);
				// Old rows are destroyed before the coroutine adds new ones, so repeated opens do
				// not duplicate entries.
				GameObjectUtil.DestroyChildren (panelParent);
				this.StartCoroutine (this.ShowShop (this.toolsPrefab, this.panelParent));
		}


		private void ShowZhiZunDaoJuLiBao()
		{
			zhiZunDaoJuLiBaoGameObject.SetActive (true);
			normalBuyItemsGameObject.SetActive (false);
		}

		private void ClosePopupHandler (GameObject go)
		{
				MusicManager.GetInstance ().PlayUIAudio (14024);
				ClosePanel ();
		}

		public void ClosePanel ()
		{
				// The Main and default branches close the menu popup and its black background. The
				// GamePlay branch closes the in-game popup, asks the gameplay controller to
				// refresh and restarts its countdown.
				switch (itemBuyType) {
				case ItemBuyUIType.Main : 
						PanelController.getInstance ().HidePopup (PanelController.UIPanelEnum.ToolsMenuPanel);
						PanelController.getInstance ().HideBlackBackGround ();
						break;
				case ItemBuyUIType.GamePlay : 
						GamePlayPanelController.getInstance ().HidePopup (GamePlayPanelController.GamePlayUIPanelEnum.ItemBuyPanel);
						NotifyUtil.SendNotifyToGamePlayPanelController (GamePlayPanelControllerEnum.UpdateInfo, null);
						GamePlayPanelController.getInstance ().StartCountDown ();
						break;
				default:
						PanelController.getInstance ().HidePopup (PanelController.UIPanelEnum.ToolsMenuPanel);
						PanelController.getInstance ().HideBlackBackGround ();
						break;
				}
		
		}

		private void CloseSMSPopupHandler (GameObject go)
		{
				MusicManager.GetInstance ().PlayUIAudio (14024);
				CloseSMSPanel ();
		}

		public void CloseSMSPanel ()
		{
				GamePlayPanelController.getInstance ().HidePopup (GamePlayPanelController.GamePlayUIPanelEnum.ItemBuyPanel);
				NotifyUtil.SendNotifyToGamePlayPanelController (GamePlayPanelControllerEnum.UpdateInfo, null);
				GamePlayPanelController.getInstance ().StartCountDown ();
		}

		public void OnShowItemCount ()
		{
				Item[] items = panelParent.GetComponentsInChildren<Item> ();
			foreach (Item item in items) {

					ShopModel shopModel = ConfigContext.GetInstance ().GetShopById (item.toolId);

					// Mixed entries have no count label to update. For the others, the shop Type
					// value is used as the item id whose owned count is displayed.
					if ((ShopTypeEnum)shopModel.Type!=ShopTypeEnum.Mix) {

							int GoodID = (int)shopModel.Type;
							item.SetCuontLabel (PlayerSession.getInstance ().GetItemModelById (GoodID).getCount ().ToString ());
					}
			}

		}

		private GameObject CreateShop (GameObject itemPrefab)
		{
				GameObject go = GameObject.Instantiate (itemPrefab) as GameObject;

				return go;
		}

		private IEnumerator ShowShop (GameObject itemPrefab, Transform panelParent)
		{
				// Waits one frame before building the rows.
				yield return 0;

				List<ShopModel> shopList = ConfigContext.GetInstance ().GetAllShopList ();
				// Rows are created in ascending ShowOrder, so the grid order follows the config
				// field rather than list order.
				List<ShopModel> models = shopList.OrderBy (s => s.ShowOrder).ToList ();
				for (int i = 0; i < models.Count; i++) {
						GameObject go = CreateShop (itemPrefab);
						if (null != go) {
								// The player's model supplies the owned count, while the config
								// model for the same price item supplies the currency icon.
								ItemModel itemModel = PlayerSession.getInstance ().GetItemModelById (models [i].getPriceItemId ());
								ItemModel configItemModel = ConfigContext.GetInstance ().GetItemById (models [i].getPriceItemId ());
								// The row is parented without world-position preservation and then
								// rescaled to one, so it takes the grid's local scale.
								go.transform.parent = panelParent;
								go.transform.localScale = Vector3.one;
								go.GetComponent<Item> ().SetIconSprite (models [i].Icon);
								
								go.GetComponent<Item> ().SetSaleTypeSprite (configItemModel.getIcon ());
								//购买道具售价
								go.GetComponent<Item> ().SetPrice (models [i].getPriceItemCount ().ToString ());
								if ((ShopTypeEnum)models [i].Type != ShopTypeEnum.Mix) {
										go.GetComponent<Item> ().SetCuontLabel (itemModel.getCount ().ToString ());
								} else {
										go.GetComponent<Item> ().HideCountLabel ();//可以隐藏关于道具的数量等
								}
								go.GetComponent<Item> ().toolId = models [i].Id;
								go.GetComponent<Item> ().price = models [i].getPriceItemCount ();
						}
				}
				// The grid is laid out once after all rows exist. Then the count-refresh
				// notification is sent, the same one Item sends after a purchase.
				panelParent.GetComponent<UIGrid> ().Reposition ();
				NotifyUtil.SendNotifyToUI (GamePlayPanelEnum.OnShowItemCount, null);
		}
}
