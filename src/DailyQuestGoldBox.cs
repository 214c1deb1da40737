/*
 * Shows and claims the bonus gold box for finishing every daily quest. OnEnable hides the box
 * animation and refreshes the count labels, button sprite and text from DailyQuestController and
 * the player's claim flag. A click when all quests are done and the prize is unclaimed opens the
 * box through GoldBoxPanel, saves the claim and greys the button. When the draw ends, a coroutine
 * hides the box and sets Time.timeScale.
 */
using UnityEngine;
using System.Collections;

public class DailyQuestGoldBox : MonoBehaviour {
	
	public Transform goldBoxTransform ;
	
	public UILabel nowGoldBoxProgress ;
	
	public UILabel totalGoldBoxProgress ;
	
	public UILabel goldBoxDesc ;
	
	public GoldBoxPanel myGoldBoxPanel ;
	
	public GameObject glodBoxGameObjce ;
	
	public GameObject lightLabel;
	
	public GameObject greyLabel;
	
	public bool isInGamePlaySence = true ;
	
	// Use this for initialization
	void Start () 
	{
		UIEventListener.Get(goldBoxTransform.gameObject).onClick+=GetGoldBoxPrizeHandler;
	}
	
	
	void OnEnable()
	{
		glodBoxGameObjce.SetActive(false) ;
		ShowGoldBoxUI() ;
	}
	
	//GoldBox Handleer
	private void GetGoldBoxPrizeHandler(GameObject go)
	{
		// With zero quests, 0 >= 0 holds, so the box counts as complete.
		if(DailyQuestController.GetInstance().GetHaveFinishDailyQuestCount()>=DailyQuestController.GetInstance().GetTotalDailyQuestCount() && 
			PlayerSession.getInstance().PlayerInfo.IsGetDailyQuestPrize==0)
		{
			glodBoxGameObjce.SetActive(true) ;
			myGoldBoxPanel.OutSideReadyOpenGoldBox(LuckDrawFinish) ;
			PlayerSession.getInstance().SaveHaveGetDailyQuestPrize();
			goldBoxDesc.text = "奖励已领取" ;
			goldBoxTransform.GetComponent<UISprite>().spriteName = "NewYellowButtonBlack_150" ;
			
			if(lightLabel!=null && greyLabel!=null)
			{
				lightLabel.SetActive(false) ;
				greyLabel.SetActive(true) ;
			}
		}
		else
		{
			//已经领取了
		}
	}
	
	private void LuckDrawFinish()
	{
		this.StartCoroutine("CloseGoldBoxGameObjcet") ;
	}
	
	/// <summary>
	/// Adds 0.01 per frame until it reaches 1.5, so it waits about 150 frames whatever their
	/// length, and yield return null keeps stepping even when timeScale is 0. It then leaves time
	/// frozen in the gameplay scene and running everywhere else.
	/// </summary>
	IEnumerator CloseGoldBoxGameObjcet()
	{
		float counter = 0; 
		while (counter < 1.5f)
		{
			counter += 0.01f;
	        yield return null;
		}
		
		glodBoxGameObjce.SetActive(false) ;
		
		if(isInGamePlaySence)
		{
			Time.timeScale = 0 ;
		}
		else
		{
			Time.timeScale = 1 ;
		}
	}
	
	
	/// <summary>
	/// The description is rewritten only when every quest is done; otherwise it keeps its current
	/// text. The light and grey labels switch only when both are assigned.
	/// </summary>
	private void ShowGoldBoxUI()
	{
		nowGoldBoxProgress.text = DailyQuestController.GetInstance().GetHaveFinishDailyQuestCount().ToString() ;
		
		if(DailyQuestController.GetInstance().GetHaveFinishDailyQuestCount()>=DailyQuestController.GetInstance().GetTotalDailyQuestCount())
		{
			if(PlayerSession.getInstance().PlayerInfo.IsGetDailyQuestPrize==0)
			{
				goldBoxTransform.GetComponent<UISprite>().spriteName = "NewYellowButton_150" ;
				
				if(lightLabel!=null && greyLabel!=null)
				{
					lightLabel.SetActive(true) ;
					greyLabel.SetActive(false) ;
				}
			}
			else
			{
				goldBoxTransform.GetComponent<UISprite>().spriteName = "NewYellowButtonBlack_150" ;
				
				if(lightLabel!=null && greyLabel!=null)
				{
					lightLabel.SetActive(false) ;
					greyLabel.SetActive(true) ;
				}
			}
			
		}
		else
		{
			goldBoxTransform.GetComponent<UISprite>().spriteName = "NewYellowButtonBlack_150" ;
			
			if(lightLabel!=null && greyLabel!=null)
			{
				lightLabel.SetActive(false) ;
				greyLabel.SetActive(true) ;
			}
		}
		
		totalGoldBoxProgress.text = DailyQuestController.GetInstance().GetTotalDailyQuestCount().ToString() ;
		
		if(DailyQuestController.GetInstance().GetHaveFinishDailyQuestCount()>=DailyQuestController.GetInstance().GetTotalDailyQuestCount())
		{
			if(PlayerSession.getInstance().PlayerInfo.IsGetDailyQuestPrize==0)
			{
				goldBoxDesc.text = "任务已完成,请点击领取奖励" ;
			}
			else
			{
				goldBoxDesc.text = "奖励已领取" ;
			}
		}
	}
}
