/*
 * Runs a claw-machine prize draw popup and lists the prizes the player has already won. Start
 * wires the close and start buttons. StartLuckDrawHandler picks one of three draws: the first
 * guided free draw, the daily free draw, or a paid draw. SaveLuckDrawPrize grants the prize and
 * starts a chain of iTween moves: left, down, up, right, then ShowReslut. The shared flag blocks
 * new draws until that chain finishes. OnEnable and ShowReslut both rebuild the won-items grid
 * from the session's draw counts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LuckDrawPopupPanel : MonoBehaviour {
		
	public Transform closeMenu;
	
	public Transform startButton;
	
	public Transform clawGameObject;
	
	/// <summary>
	/// Home local position of the claw, captured in Awake; each claw move offsets from it or
	/// returns to it.
	/// </summary>
	private Vector3 cloawPosition = Vector3.zero;
	
	public UILabel nowGetPrizeLabel;
	
	public GameObject nowGetPrizeSprite;
	
	public UILabel priceLabel;
	
	/// <summary>
	/// Gold cost of a paid draw, compared against the player's gold item count and shown on
	/// priceLabel.
	/// </summary>
	public int price = 888;
	
	/// <summary>
	/// True while a draw animation is running. StartLuckDrawHandler ignores clicks while it is set;
	/// ShowReslut clears it.
	/// </summary>
	private bool flag = false;
	
	/// <summary>
	/// Prize shown by the claw animation and result label; set in SaveLuckDrawPrize before
	/// ClawMoveLeft starts.
	/// </summary>
	private LuckDrawModel nowGetLuckDrawModel;
	
	public GameObject haveGetPrefab;
	
	public Transform prefabParent;
	
	public GameObject zhiPianTeXiao;
	
	public GameObject luckDrawFinger;
	
	public UISprite startLuckDrawSprite;
	public UILabel startLuckDrawLabel;
	
	public GameObject luckDrawGideBG;
	/// <summary>
	/// Candidate draw ids for the guided first draw; one is picked at random, and when empty the
	/// first config entry is used.
	/// </summary>
	public int[] FirstLuckDrawPrizeIds;
	
	public GameObject FirstFreeLabel;
	public GameObject NormalConmuse;
	
	private void Awake()
	{
		this.cloawPosition = clawGameObject.localPosition;
	}
	
	private void PlayZhiPianTeXiao(bool flag){
		zhiPianTeXiao.gameObject.SetActive(flag);
	}
	
	void OnEnable(){
		OnShowHaveGetItem();
	}
	
	void OnShowHaveGetItem(){
		// Clears the grid, then lets the coroutine refill it one item per frame.
		GameObjectUtil.DestroyChildren(prefabParent);
		List<LuckDrawModel> models = PlayerSession.getInstance().GetAllLuckDrawModel();
		StartCoroutine(UpdateItemInfo(ChangeLuckDrawListToItemList(models)));
	}
	
	/// <summary>
	/// Sums won quantities per item id. For example, a prize "1001,5" won 3 times gives 15, and
	/// another draw paying item 1001 adds to that same entry.
	/// </summary>
	private List<ItemModel> ChangeLuckDrawListToItemList(List<LuckDrawModel> models) {
		List<ItemModel> list = new List<ItemModel> ();
		for (int i = 0; i < models.Count; i++) {
			// The prize string comes from config by id; the session models supply only the id and
			// the win count.
			LuckDrawModel model = ConfigContext.GetInstance().GetLuckDrawModelById(models[i].Id);
			string prize = model.getPrize();
			string[] str = prize.Split(',');
			int itemId = int.Parse(str[0]);
			int itemCount = int.Parse(str[1]) * models[i].Count;
			ItemModel clistModel = GetItemInItemList(list , itemId);
			if(clistModel != null){
				clistModel.count = clistModel.getCount() + itemCount;
			}else{
				ItemModel item = new ItemModel();
				item.id = itemId;
				item.count = itemCount;
				list.Add(item);
			}
		}
		return list;
	}
	
	private ItemModel GetItemInItemList(List<ItemModel> itemList , int itemId){
		for (int i = 0; i < itemList.Count; i++) {
			if(itemList[i].id == itemId){
				return itemList[i];
			}
		}
		return null;
	}
	
	IEnumerator UpdateItemInfo(List<ItemModel> models) {
		// Waits one frame before creating new items.
		yield return null; 
		for(int i = 0; i < models.Count; i++){
			// Items with a zero total are not shown.
			if(models[i].getCount () == 0){
				continue;
			}
			GameObject go = CreateItem();
			if (go != null) {
				go.transform.parent = prefabParent;
				go.transform.localScale = Vector3.one;
				ItemModel cModel = ConfigContext.GetInstance().GetItemById(models[i].id);
					
				// An id with no item config is treated as a hero, so the hero's Name is passed as
				// the icon and no count label is set.
				if(cModel == null){
					HeroModel hModel = ConfigContext.GetInstance().GetHeroByID (models[i].id);
					go.GetComponent<HaveGetItem>().setItemIcon(hModel.Name);
				}else{
					go.GetComponent<HaveGetItem>().setItemIcon(cModel.getIcon());
					go.GetComponent<HaveGetItem>().setCountLabel("x" + models[i].getCount());
				}
				
				yield return null; 
			}
		}
		
		// Lays out the grid once, after every item has been added.
		prefabParent.GetComponent<UIGrid>().Reposition();
	}
	
	private GameObject CreateItem() {
		GameObject gameObject = (GameObject)Object.Instantiate(haveGetPrefab);
		return gameObject;
	}
	
	void Start () {
		priceLabel.text = price.ToString();
		UIEventListener.Get(closeMenu.gameObject).onClick += ClosePopupHandler;
		UIEventListener.Get(startButton.gameObject).onClick += StartLuckDrawHandler;
		if(PlayerSession.getInstance().PlayerInfo.IsFinishLuckDrawGuide == 0){
			FirstLuckDrawStart();
		}
		
		if(PlayerSession.getInstance().PlayerInfo.IsFinishFreeLuckDrawEveryDay == 0){
			FirstFreeLabel.SetActive(true);
			NormalConmuse.SetActive(false);
		}else{
			FirstFreeLabel.SetActive(false);
			NormalConmuse.SetActive(true);
		}
	}
	
	private void FirstLuckDrawStart(){
		luckDrawFinger.SetActive(true);
		luckDrawGideBG.SetActive(true);
		// Lifts the start button above the guide background while the guide is shown;
		// FirstLuckDrawOver restores depths 3 and 9.
		startLuckDrawSprite.depth = 21;
		startLuckDrawLabel.depth = 22;
	}
	
	private void FirstLuckDrawOver(){
		luckDrawFinger.SetActive(false);
		luckDrawGideBG.SetActive(false);
		startLuckDrawSprite.depth = 3;
		startLuckDrawLabel.depth = 9;
	}
	
	private void ClosePopupHandler(GameObject go){
		// Leaving this popup before the activity guide is done hands the player on to that guide.
		if(PlayerSession.getInstance().PlayerInfo.IsFinishActivityGuide == 0){
			NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.ShowActivityGuide , null);
		}
		MusicManager.GetInstance().PlayUIAudio (14024);
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.LuckDrawMenuPanel);
		PanelController.getInstance().HideBlackBackGround();
	}
	
	private void StartLuckDrawHandler(GameObject go){
		if(flag){
			return;
		}
		MusicManager.GetInstance().PlayUIAudio (14024);
		PlayZhiPianTeXiao(false);
		// The guided draw takes precedence over the daily free draw; both mark themselves finished
		// before granting, and neither spends gold.
		if(PlayerSession.getInstance().PlayerInfo.IsFinishLuckDrawGuide == 0){
			Debug.Log("gide free");//第一次免费抽奖
			PlayerSession.getInstance().SaveFinishLuckDrawGuide();
			this.FirstLuckDrawOver();
			MusicManager.GetInstance().PlayUIAudio (14029);
			this.flag = true;
			List<LuckDrawModel> list = ConfigContext.GetInstance().GetLuckDrawList ();
			LuckDrawModel luckModel = null;
			if(FirstLuckDrawPrizeIds.Length == 0){
				luckModel = list[0];
			}else{
				// Random.Range with ints excludes the max, so any index of the array can be
				// chosen.
				int id = FirstLuckDrawPrizeIds[Random.Range(0 , FirstLuckDrawPrizeIds.Length)];
				luckModel = ConfigContext.GetInstance().GetLuckDrawModelById(id);
			}
			
			SaveLuckDrawPrize(luckModel , list);
			FirstFreeLabel.SetActive(false);
			NormalConmuse.SetActive(true);
		}else if(PlayerSession.getInstance().PlayerInfo.IsFinishFreeLuckDrawEveryDay == 0){//是不是每日免费抽奖，免费抽奖
			Debug.Log("every free");//每日免费抽奖
			PlayerSession.getInstance().SaveFinishFirstFreeLuckDrawEveryDay();
			// A price of 0 runs the same weighted draw without removing any gold.
			RandomLuckDrawPrize(0);
			FirstFreeLabel.SetActive(false);
			NormalConmuse.SetActive(true);
		}else{
			Debug.Log("Normal luckDraw");//花钱抽奖
			ItemModel itemModel = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance ().GoldCoinItemId);
			int gold = itemModel.getCount();
			if(gold >= price){
				MusicManager.GetInstance().PlayUIAudio (14029);
				RandomLuckDrawPrize(price);
			}else{
				// When gold is short, no draw happens and the recharge flow for config id 6004
				// opens instead.
				RechargeModel rechargeModel = ConfigContext.GetInstance().GetRechargeById(6004);
				BuyAndRechargeUtil.Recharge(rechargeModel , false);
			}
		}
	}
	
	private void ClawMoveLeft(){
		nowGetPrizeSprite.SetActive (false);
		// iTween calls oncomplete by method name on oncompletetarget, so the chain depends on
		// these string names matching the method names.
		iTween.MoveTo(clawGameObject.gameObject , iTween.Hash(
			"x", cloawPosition.x - 160 , 
			"time" , 0.5f ,
			"isLocal" , true ,
			"easeType" , iTween.EaseType.linear ,  
			"oncomplete" , "ClawMoveDown" , 
			"oncompletetarget" , this.gameObject));
	}
	
	private void ClawMoveRight(){
		PlayZhiPianTeXiao(true);
		iTween.MoveTo(clawGameObject.gameObject , iTween.Hash(
			"x", cloawPosition.x , 
			"time" , 0.5f ,
			"isLocal" , true ,
			"easeType" , iTween.EaseType.linear ,  
			"oncomplete" , "ShowReslut" , 
			"oncompletetarget" , this.gameObject));
	}
	
	private void ClawMoveDown(){
		iTween.MoveTo(clawGameObject.gameObject , iTween.Hash(
			"y", cloawPosition.y - 40 , 
			"time" , 0.5f ,
			"isLocal" , true ,
			"easeType" , iTween.EaseType.linear ,  
			"oncomplete" , "ClawMoveUp" , 
			"oncompletetarget" , this.gameObject));
	}
	
	private void ClawMoveUp(){
		// Reveals the grabbed prize at the bottom of the claw's drop. The count shown is the
		// prize's single-draw amount.
		nowGetPrizeSprite.SetActive (true);
		string prize = nowGetLuckDrawModel.getPrize();
		string[] str = prize.Split(',');
		int itemId = int.Parse(str[0]);
		int itemCount = int.Parse(str[1]);
		ItemModel model = ConfigContext.GetInstance().GetItemById(itemId);
		if(model == null){
			HeroModel hModel = ConfigContext.GetInstance().GetHeroByID (itemId);
			nowGetPrizeSprite.GetComponent<HaveGetItem>().setItemIcon(hModel.Name);
		}else{
			nowGetPrizeSprite.GetComponent<HaveGetItem>().setItemIcon(model.getIcon());
			nowGetPrizeSprite.GetComponent<HaveGetItem>().setCountLabel(itemCount.ToString());
		}
		
		iTween.MoveTo(clawGameObject.gameObject , iTween.Hash(
			"y", cloawPosition.y , 
			"time" , 0.5f ,
			"isLocal" , true ,
			"delay" , 0.5f ,
			"easeType" , iTween.EaseType.linear ,  
			"oncomplete" , "ClawMoveRight" , 
			"oncompletetarget" , this.gameObject));
	}
	
	private void ShowReslut(){
		flag = false;
		AlertTextModel model = ConfigContext.GetInstance().GetAlertTextById (12013);
		// [66ff00]…[-] is NGUI colour markup that tints the prize name.
		nowGetPrizeLabel.text = model.getText() + "[66ff00]" + nowGetLuckDrawModel.getName() + "[-]";//您获得了XXX
		OnShowHaveGetItem();
	}
	
	private void RandomLuckDrawPrize(int nowPrice){
		flag = true;
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId , -nowPrice);
		List<LuckDrawModel> list = ConfigContext.GetInstance().GetLuckDrawList ();
		// The total comes from the player's saved info, not from summing this list, and is lowered
		// as heroes are handed out.
		int totalWeight = PlayerSession.getInstance().PlayerInfo.TotalWeight;
		// Picks a value from 1 to totalWeight, then walks the cumulative weights. With weights 50,
		// 30, 20 and a roll of 65, the running sum passes 50 and then reaches 80, so the second
		// entry wins.
		int ranValue = Random.Range(1 , totalWeight + 1);
		
		LuckDrawModel drawModel = null;
		int nowTotalWeight = 0;
		for(int i = 0; i < list.Count; i++){
			nowTotalWeight += list[i].getWeight();
			if(ranValue <= nowTotalWeight){
				drawModel = list[i];
				break;
			}
		}
		
		SaveLuckDrawPrize(drawModel , list);
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowTotalWealth , null);
	}
	
	private void SaveLuckDrawPrize( LuckDrawModel luckDrawModel , List<LuckDrawModel> list){
		LuckDrawEnum priceType = luckDrawModel.getPriceType();
		switch(priceType){
		case LuckDrawEnum.Item:
			nowGetLuckDrawModel = luckDrawModel;
			string prize = luckDrawModel.getPrize();
			SaveLuckDrawItemPrize(prize);
			break;
		case LuckDrawEnum.Hero:
			string heroId = luckDrawModel.getPrize();
			string[] heroData = heroId.Split(',');
			int cHeroId = int.Parse(heroData[0]);
			HeroModel model = PlayerSession.getInstance().GetHeroModelById(cHeroId);
			// A hero the player already owns is swapped for the first config entry's item prize,
			// and the saved total weight drops by one.
			if(model.IsUnLock == 1){
				PlayerSession.getInstance().PlayerInfo.TotalWeight--;
				nowGetLuckDrawModel = list[0];
				string prize1 = list[0].getPrize();
				SaveLuckDrawItemPrize(prize1);
			}else{
				nowGetLuckDrawModel = luckDrawModel;
				PlayerSession.getInstance().SaveLuckDrawWeight();
				PlayerSession.getInstance().SaveHeroUnlockInfoById(model.Id);
			}
			break;
		default:
			// Other prize types only set the displayed model; nothing is granted here.
			nowGetLuckDrawModel = luckDrawModel;
			break;
		}
		
		// The count is recorded under the drawn model's id, even when a hero draw was swapped for
		// the first entry.
		PlayerSession.getInstance().SaveLuckDrawCount(luckDrawModel.Id , 1);
		AchievementController.getInstance().ChangeLuckDrawTimesAchieve(1);
		DailyQuestController.GetInstance().DoDailyQuest (DailyQuestType.LuckDrawType , DailyQuestType.LuckDrawType_one , 1);
		// Starts the animation; the result label and grid refresh only when the chain reaches
		// ShowReslut.
		ClawMoveLeft();
	}
	
	private void SaveLuckDrawItemPrize(string prize){
		// The prize string is "itemId,count"; both parts are parsed with int.Parse.
		string[] str = prize.Split(',');
		int itemId = int.Parse(str[0]);
		int itemCount = int.Parse(str[1]);
		BuyAndRechargeUtil.SaveItem(itemId , itemCount);
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowTotalWealth , null);
	}
}
