/*
 * Drives one row of the collection list. ChangeThisUI joins the player's CollectionModel for this
 * id with the config one and fills the icon, description, target and prize slots. It then picks
 * one of four states: finished and claimed, finished and claimable, in progress, or not started.
 * Only the first unfinished collection reported by PlayerSession shows a progress bar. Clicking
 * the prize button grants each configured item, saves the claim to PlayerSession, switches the row
 * to its claimed look and lowers the red bag reminder count.
 */
using UnityEngine;
using System.Collections.Generic;

public class CollectionUI : MonoBehaviour {

	//{数据
	private int id ;
	
	//自己所需的东西
	public UISprite icon ;
	public UILabel desc ;
	
	public UILabel finishOrNot ;
	public UILabel finishCount ;
	
	public GameObject progressGameObject ;
	
	public UISprite progress_Sprite ;
	public UILabel progress_NowCount ;
	public UILabel progress_TotalCount ;
	public UIProgressBar progressBar ;
	
	public UISprite[] prize_Icon ;
	public UILabel[] prize_Count ;

	public Transform prize_Button ;
	public GameObject prize_GameObjcet ;
	public GameObject prize_HaveGetObjcet ;
	
	/// <summary>
	/// Copied from the config model in ChangeThisUI; GetPrizeHandler iterates it, so it is null if
	/// a click comes before ChangeThisUI has run.
	/// </summary>
	private Dictionary<int,int> prizeDic ;
	
	public int progress_Dance = 193;//挑战计数表格中心距离我加到的计数表格的距离
	
	void Start ()
	{
		UIEventListener.Get(prize_Button.gameObject).onClick+=GetPrizeHandler;
	}
	
	/// <summary>
	/// Must be called before ChangeThisUI, since both model lookups and the claim use this id.
	/// </summary>
	public void setId(int outId)
	{
		this.id = outId ;
	}
	public int getId()
	{
		return this.id ;
	}
	
	public void ChangeThisUI()
	{		
		CollectionModel pModel = PlayerSession.getInstance().GetCollectionModelById(id) ;
		CollectionModel cModel = ConfigContext.GetInstance().GetCollectionModelById(id) ;
		
		prizeDic = cModel.getPrizeDic() ;
		
		
		if(icon!=null)
		{
			icon.spriteName = cModel.getIcon() ;
		}
		if(desc!=null)
		{
			desc.text = cModel.getDesc() ;
		}
		
		if(finishCount!=null)
		{
			finishCount.text = cModel.getTotal().ToString()+"个" ;
		}
		
		// Shows the prizes unclaimed first, so the claimed setup below can hide them again.
		setPrizeStatue();
		
		if(pModel.IsFinish==1)
		{
			progressGameObject.SetActive(false) ;
			if(pModel.IsGetPrize==1) 
			{
				finishOrNot.gameObject.SetActive(true) ;
				finishOrNot.text = "已完成" ;
				if(prize_GameObjcet!=null)
				{
					prize_GameObjcet.SetActive(false) ;
				}
				prize_HaveGetObjcet.SetActive(true) ;
				prize_Button.gameObject.SetActive(false) ;
			}
			else
			{
				finishOrNot.gameObject.SetActive(false) ;
				prize_Button.gameObject.SetActive(true) ;
			}
		}
		else
		{
			// Rows after the first unfinished one read as not started even if they have progress,
			// and every unfinished row hides the claim button.
			if(id==PlayerSession.getInstance().GetFirstNotFinishCollectionModel().Id)
			{
				finishOrNot.gameObject.SetActive(false) ;
				progressGameObject.SetActive(true) ;
				setProgress(pModel, cModel) ;
			}
			else
			{
				finishOrNot.gameObject.SetActive(true) ;
				progressGameObject.SetActive(false) ;
				finishOrNot.text = "未开始" ;
			}
			prize_Button.gameObject.SetActive(false) ;
		}
	}
	
	/// <summary>
	/// Slots are filled in dictionary order, one per prize, so prize_Icon and prize_Count need at
	/// least as many entries as the prize map or the loop throws IndexOutOfRangeException. Slots
	/// beyond the prize count keep whatever they showed before.
	/// </summary>
	private void setPrizeStatue()
	{
		if(prize_GameObjcet!=null)
		{
			prize_GameObjcet.SetActive(true) ;
		}
		prize_HaveGetObjcet.SetActive(false) ;
		
		
		int i=0 ;
		foreach(KeyValuePair<int,int> kv in prizeDic)
		{
			ItemModel itemModel = ConfigContext.GetInstance().GetItemById(kv.Key) ;
			prize_Icon[i].spriteName = itemModel.getIcon() ;
			prize_Count[i].text = kv.Value.ToString()+"个" ;
			i++;
		}
	}
	
	/// <summary>
	/// Zero progress hides the fill sprite and leaves progressBar.value as it was. Otherwise the
	/// bar is progress over total, so 3 of 10 gives 0.3; a finished model shows the full total and
	/// a value of 1.
	/// </summary>
	private void setProgress(CollectionModel pModel,CollectionModel cModel)
	{
		int nowProgress = pModel.Progress ;
		progress_TotalCount.text = cModel.getTotal().ToString();
		
		if(nowProgress==0)
		{
			progress_NowCount.text = "0" ;
			progress_Sprite.gameObject.SetActive(false) ;
		}
		else if(pModel.IsFinish==1)
		{
			progress_NowCount.text = cModel.getTotal().ToString();
			progress_Sprite.gameObject.SetActive(true) ;
			progressBar.value = 1f ;
		}
		else
		{
			progress_NowCount.text = nowProgress.ToString();
			progress_Sprite.gameObject.SetActive(true) ;
			progressBar.value = ((float)nowProgress/(float)cModel.getTotal()) ;
		}
	}
	
	//领奖
	private void GetPrizeHandler(GameObject go)
	{
		CollectionModel cModel = PlayerSession.getInstance().GetCollectionModelById(id) ;
		// Reads the claim flag again from PlayerSession, so a click after the claim has been saved
		// grants nothing.
		if(cModel.IsGetPrize==0)
		{
			foreach(KeyValuePair<int,int> kv in prizeDic)
    		{
    			// SaveItem runs before the statistics call, so the count logged is the player's
    			// holding after this grant.
    			BuyAndRechargeUtil.SaveItem(kv.Key,kv.Value) ;
    			
    			//数据统计
				DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get,(ItemTypeStaticEnum)kv.Key , string.Empty,kv.Value,1 , VirtualMoneyEnum.Star , ItemStatisticalReasonEnum.RedBag) ;
				DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce , VirtualMoneyReason.RedBag , (VirtualMoneyEnum)kv.Key , kv.Value , PlayerSession.getInstance().GetItemModelById(kv.Key).getCount()) ;
				//数据统计
    		}
			
			PlayerSession.getInstance().SaveCollectionIsGetPrize(id) ;
			if(prize_GameObjcet!=null)
			{
				prize_GameObjcet.SetActive(false) ;
			}
			prize_HaveGetObjcet.SetActive(true) ;
			prize_Button.gameObject.SetActive(false) ;
			finishOrNot.gameObject.SetActive(true) ;
			finishOrNot.text = "已完成" ;
			
			// When the count falls to zero or below, the main menu red point is refreshed and the
			// red bag marker is switched off.
			PlayerSession.getInstance().TipRedBagTimes--;
            if( PlayerSession.getInstance().TipRedBagTimes <= 0 )
            {
                if ( MainMenuPanel.main != null)
                {
                    MainMenuPanel.main.ShowRedPoint();
                }
                if (PopViewCloseControl.GetInstance() != null)
                {
                    PopViewCloseControl.GetInstance().RedBagRedPoint(false);
                }
            }
		}
		else
		{
			//已领奖
		}
	}
}
