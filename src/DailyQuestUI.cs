/*
 * Shows one daily quest row. ChangeUI takes progress and flags from the player's model, and icon,
 * text, total and prizes from the config model, then picks one of three prize looks. Clicking the
 * prize button grants every configured item, marks the quest claimed through DailyQuestController
 * and lowers the daily duty reminder count. Once SetFlyEndPoint has supplied a target, the click
 * also flies a prize icon to it.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyQuestUI : MonoBehaviour {

	private int id ;
	public UISprite dailyQuestIcon ;
	public UILabel dailyQuestName ;
	public UILabel dailyQuestFinishDesc ;
	
	public UISprite progress_Sprite ;
	public UILabel progress_NowCount ;
	public UILabel progress_TotalCount ;
	public int progress_TotalDistance = 230 ;
	public UIProgressBar progressBar ;
	
	public UISprite[] prize_Icon ;
	public UILabel[] prize_Count ;
	
	public Transform prize_Button ;
	public GameObject prize_BlackGameObjcet ;
	public GameObject prize_GameObjcet ;
	public GameObject prize_HaveGetObjcet ;
	
	public UISprite flyIcon ;
	private Vector3 flyEndPoint = Vector3.zero ;
	private Transform parentTransform ;
	private UIPanel thisFlyPanel ;
	
	void Start ()
	{
		UIEventListener.Get(prize_Button.gameObject).onClick+=GetPrizeHandler;
	}
	
	/// <summary>
	/// The id comes from the config model and is the key GetPrizeHandler later looks up.
	/// </summary>
	public void ChangeUI(DailyQusetModel pModel,DailyQusetModel cModel)
	{
		id = cModel.Id ;
		
		if(dailyQuestIcon!=null){
			dailyQuestIcon.spriteName = cModel.getIcon() ;
		}
		
		if(dailyQuestName!=null)
		{
			dailyQuestName.text = cModel.getName() ;
		}
		if(dailyQuestFinishDesc!=null)
		{
			dailyQuestFinishDesc.text = cModel.getDesc() ;
		}
		
		if(progress_TotalCount!=null)
		{
			progress_TotalCount.text = cModel.getTotal().ToString() ;
		}
		// Progress is drawn only when all three progress widgets are assigned. An unfinished 4 of
		// 10 gives a bar of 0.4, while zero empties the bar and hides its fill.
		if(progress_NowCount!=null && progress_Sprite!=null && progressBar!=null)
		{
			int nowCount = pModel.Progress ;
			if(nowCount==0)
			{
				progress_NowCount.text = "0" ;
				progressBar.value = 0 ;
				progress_Sprite.gameObject.SetActive(false) ;
			}
			else if(pModel.IsFinish==1)
			{
				progress_NowCount.text = cModel.getTotal().ToString() ;
				progress_Sprite.gameObject.SetActive(true) ;
				progressBar.value = (1) ;
			}
			else
			{
				progress_NowCount.text = nowCount.ToString() ;
				progress_Sprite.gameObject.SetActive(true) ;
				progressBar.value = ((float)nowCount/(float)cModel.getTotal()) ;
			}
		}
		
		// The prize is claimable only when the quest is finished and unclaimed; every unfinished
		// quest shows the dark prize look.
		if(pModel.IsFinish==1 && pModel.IsGetPrize==0)
		{
			prize_GameObjcet.SetActive(true) ;
			prize_HaveGetObjcet.SetActive(false) ;
			prize_BlackGameObjcet.SetActive(false) ;
		}
		else if(pModel.IsFinish==1 && pModel.IsGetPrize==1)
		{
			prize_HaveGetObjcet.SetActive(true) ;
			prize_GameObjcet.SetActive(false) ;
			prize_BlackGameObjcet.SetActive(false) ;
		}
		else
		{
			prize_BlackGameObjcet.SetActive(true) ;
			prize_GameObjcet.SetActive(false) ;
			prize_HaveGetObjcet.SetActive(false) ;
		}
		
		
		Dictionary<int,int> prizeDic = cModel.getPrizeDic() ;
		int i=0 ;
		// Prize slots follow dictionary order and need one array entry per prize. flyIcon is
		// overwritten on each pass, so it ends with the last prize's icon.
		foreach(KeyValuePair<int,int> kv in prizeDic)
		{
			ItemModel itemModel = ConfigContext.GetInstance().GetItemById(kv.Key) ;
			prize_Icon[i].spriteName = itemModel.getIcon() ;
			
			if(flyIcon!=null)flyIcon.spriteName = itemModel.getIcon() ;
			
			prize_Count[i].text = kv.Value.ToString() ;
			i++;
		}
	}
	
	private void GetPrizeHandler(GameObject go)
	{
		DailyQusetModel cModel = ConfigContext.GetInstance().GetDailyQuestModelById(id) ;
		
		Dictionary<int,int> prizeDic = cModel.getPrizeDic() ;
		
		foreach(KeyValuePair<int,int> kv in prizeDic)
		{
			BuyAndRechargeUtil.SaveItem(kv.Key,kv.Value) ;
			
			//数据统计
			DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get , (ItemTypeStaticEnum)kv.Key , string.Empty , kv.Value , 1  , VirtualMoneyEnum.Star , ItemStatisticalReasonEnum.DailyDuty ) ;
			DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce , VirtualMoneyReason.DailyDuty , (VirtualMoneyEnum)kv.Key , kv.Value , PlayerSession.getInstance().GetItemModelById(kv.Key).getCount()) ;
			//数据统计
		}
		// This also saves the whole daily list.
		DailyQuestController.GetInstance().ChangeDailyQuestIsGetById(id) ;
		
		prize_HaveGetObjcet.SetActive(true) ;
		prize_GameObjcet.SetActive(false) ;
		
		if(parentTransform != null)
		{
			FlyAnimation() ;
		}
		
		PlayerSession.getInstance().TipEverydayDutyTimes--;
        if (PlayerSession.getInstance().TipEverydayDutyTimes <=0)
        {
            if ( MainMenuPanel.main != null)
            {
                MainMenuPanel.main.ShowRedPoint();
            }
            if (PopViewCloseControl.GetInstance() != null)
            {
                PopViewCloseControl.GetInstance().EverydutyRedPoint(false);
            }
        }
	}
	
	public void SetFlyEndPoint(Vector3 endPoint , Transform parentPoint , UIPanel flyPanel )
	{
		this.flyEndPoint = endPoint ;
		parentTransform = parentPoint;
		thisFlyPanel = flyPanel ;
	}
	
	public void FlyAnimation()
	{
		// Cancelling the pending hide lets a repeat flight restart without the earlier timer
		// cutting it short.
		this.CancelInvoke("HideFlyIcon") ;
		
		flyIcon.gameObject.transform.parent = parentTransform ;
		// Clipping is turned off so the icon stays visible while it moves past the panel's edges;
		// HideFlyIcon restores soft clipping.
		thisFlyPanel.clipping = UIDrawCall.Clipping.None ;
		
		flyIcon.gameObject.SetActive(false) ;
		flyIcon.gameObject.SetActive(true) ;
		
		TweenPosition.Begin(flyIcon.gameObject , 0.5f , flyEndPoint ) ;
		// Fires 0.1 s after the 0.5 s tween ends. SetFlyEndPoint must have run first, since the
		// parent and panel used here come from it.
		this.Invoke("HideFlyIcon" , 0.6f) ;
	}
	
	private void HideFlyIcon()
	{
		flyIcon.gameObject.SetActive(false) ;
		thisFlyPanel.clipping = UIDrawCall.Clipping.SoftClip ;
	}
}
