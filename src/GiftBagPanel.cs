/*
 * Popup that lists gift bag offers. UpdateAllGiftBag clears the grid and starts a coroutine. The
 * coroutine reads every configured bag, sorts them by ShowOrder and instantiates the prefab that
 * matches each type. Hero bags whose hero is unlocked are skipped, and so is the recharge bag once
 * the session's IsBuyYangYangFuZhuang flag is set. Each entry's Gift component gets the bag Id and
 * price before the grid is repositioned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class GiftBagPanel : GameBasePanel
{
	public Transform closeMenu;
	public GameObject giftPrefab;
	public Transform parentPanel;
	public GameObject myyGiftBag;
	public GameObject rechargeGiftBag;
	public GameObject shopGiftBag;
	public GameObject cunZhangGiftBag;
	public GameObject zhiZunDaoJuGiftBag;
	// Use this for initialization
	
	void Start ()
	{
		UIEventListener.Get (closeMenu.gameObject).onClick += ClosePopupHandler;
	}

	/// <summary>
	/// Start only wires the close button, so the list is built only when this method is called.
	/// </summary>
	public void UpdateAllGiftBag(){
		Debug.Log ("update GiftBag");
		GameObjectUtil.DestroyChildren (parentPanel);
			StartCoroutine (LoadingGiftBag ());
	}

	// 点击关闭优惠面板处理
	void ClosePopupHandler (GameObject go)
	{
		MusicManager.GetInstance ().PlayUIAudio (14024);
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.BargainGiftMenuPanel);
		PanelController.getInstance().HideBlackBackGround();
	}



	IEnumerator LoadingGiftBag(){

				// Waits one frame before reading the config and building.
				yield return null;

				List<GiftBagModel> models = ConfigContext.GetInstance ().GetGiftBagList ();

				List<GiftBagModel> giftBagList = models.OrderBy (s => s.ShowOrder).ToList ();

				// Unlike the achievement and activity lists, every entry here is created within a
				// single frame.
				for (int i=0; i<giftBagList.Count; i++) {

						// Each type uses its own prefab; a type not matched by any branch creates
						// nothing.
						if (giftBagList [i].Type == GiftBagEnum.HeroGift) {
								HeroModel cModel = PlayerSession.getInstance().GetHeroModelById(giftBagList[i].HeroId);
								// An offer for a hero who is already unlocked is not shown.
								if(cModel.IsUnLock == 1){
									continue;
								}
								GameObject tmpPrefab = CreatePrefab (myyGiftBag);
								// SetActive(true) makes the copy visible even if its template
								// object is inactive.
								tmpPrefab.SetActive (true);
								tmpPrefab.transform.parent = parentPanel;
								tmpPrefab.transform.localScale = Vector3.one;
								// The buy button of this entry purchases whatever Id is set here.
								tmpPrefab.gameObject.GetComponent<Gift> ().Id = giftBagList [i].Id;
								tmpPrefab.gameObject.GetComponent<Gift> ().ChangePriceLabel (giftBagList [i].ShowPrice);
						} else if (giftBagList [i].Type == GiftBagEnum.Recharge) {
								//如果阳阳福装已经解锁  直降优惠  直接不显示
								if (PlayerSession.getInstance ().PlayerInfo.IsBuyYangYangFuZhuang == 1) {
										continue;
								}
								GameObject tmpPrefab = CreatePrefab (rechargeGiftBag);
								tmpPrefab.SetActive (true);
								tmpPrefab.transform.parent = parentPanel;
								tmpPrefab.transform.localScale = Vector3.one;
								tmpPrefab.gameObject.GetComponent<Gift> ().Id = giftBagList [i].Id;
								tmpPrefab.gameObject.GetComponent<Gift> ().ChangePriceLabel (giftBagList [i].ShowPrice);
						} else if (giftBagList [i].Type == GiftBagEnum.ShopItem) {
								GameObject tmpPrefab = CreatePrefab (shopGiftBag);
								tmpPrefab.SetActive (true);
								tmpPrefab.transform.parent = parentPanel;
								tmpPrefab.transform.localScale = Vector3.one;
								tmpPrefab.gameObject.GetComponent<Gift> ().Id = giftBagList [i].Id;
								tmpPrefab.gameObject.GetComponent<Gift> ().ChangePriceLabel (giftBagList [i].ShowPrice);
						} else if (giftBagList [i].Type == GiftBagEnum.CunZhangZhuFu) {
								GameObject tmpPrefab = CreatePrefab (cunZhangGiftBag);
								tmpPrefab.SetActive (true);
								tmpPrefab.transform.parent = parentPanel;
								tmpPrefab.transform.localScale = Vector3.one;
								tmpPrefab.gameObject.GetComponent<Gift> ().Id = giftBagList [i].Id;
								tmpPrefab.gameObject.GetComponent<Gift> ().ChangePriceLabel (giftBagList [i].ShowPrice);
						} else if (giftBagList [i].Type == GiftBagEnum.ZhiZunDaoJuLiBao) {
								GameObject tmpPrefab = CreatePrefab (zhiZunDaoJuGiftBag);
								tmpPrefab.SetActive (true);
								tmpPrefab.transform.parent = parentPanel;
								tmpPrefab.transform.localScale = Vector3.one;
								tmpPrefab.gameObject.GetComponent<Gift> ().Id = giftBagList [i].Id;
								tmpPrefab.gameObject.GetComponent<Gift> ().ChangePriceLabel (giftBagList [i].ShowPrice);
						}
				}
				Debug.Log ("reposition..");
				parentPanel.GetComponent<UIGrid> ().Reposition ();
		
				yield return null;
		
	}

	//重新布局
	void OnRepositoin(){
		Debug.Log ("reposition..");
		parentPanel.GetComponent<UIGrid> ().Reposition ();
	}

	GameObject CreatePrefab (GameObject itemPrefab)
	{
		
		GameObject tmpPrefab;
		tmpPrefab = Instantiate (itemPrefab) as GameObject;
		
		return tmpPrefab;
	}
}
