/*
 * Keeps today's daily quest list in a singleton that survives scene loads. InitDailyQuestList
 * loads the list from PlayerSession, DoDailyQuest advances progress by quest type, and the Change
 * methods set the claim or finish flag. Quest type and target are always looked up in
 * ConfigContext by quest id, while list entries hold only player state. Most mutators write the
 * whole list back through SaveDailyQuestList.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyQuestController : MonoBehaviour {
	private static DailyQuestController instance = null ;
	
	private List<DailyQusetModel> dailyQuestModelList = new List<DailyQusetModel>();
	
	
	/// <summary>
	/// The first instance to wake becomes the singleton, and GetInstance returns null until then.
	/// </summary>
	void Awake()
	{
		if(instance == null)
		{
			instance = this ;
		}
		DontDestroyOnLoad(this.gameObject) ;
	}
	
	//单例入口
	public static DailyQuestController GetInstance()
	{
		return instance ;
	}
	
	
	//每天初始化时调用
	public void InitDailyQuestList()
	{
		//从本地数据中取出三条DailyQuestModel List
		dailyQuestModelList = PlayerSession.getInstance().GetDailyQuest3List() ;
	}
	//返回list给dailyQuestPanel
	public List<DailyQusetModel> GetTodayDailyQuest()
	{
		if(dailyQuestModelList!=null)
		{
			// Returns the live list, so callers that change its entries change the controller's
			// state.
			return this.dailyQuestModelList ;
		}
		else
		{
			Debug.Log("dailyQuestModelList is null in DailyQuestController") ;
			return null ;
		}
	}
	
	public int GetHaveFinishDailyQuestCount()
	{
		int finishCount = 0 ;
		for(int i=0;i<dailyQuestModelList.Count;i++)
		{
			if(dailyQuestModelList[i].IsFinish==1)
			{
				finishCount++;
			}
		}
		return finishCount ;
	}
	
	public int GetTotalDailyQuestCount()
	{
		return this.dailyQuestModelList.Count ;
	}
	
	//重置每次挑战的一次性类型
	public void RestOnceType()
	{
		// Only unfinished quests whose config big type is OnceType restart from 0; finished quests
		// keep their progress.
		for(int i=0;i<dailyQuestModelList.Count;i++)
		{
			if(dailyQuestModelList[i].IsFinish==1)
			{
				continue;
			}
			else
			{
				DailyQusetModel cModel = ConfigContext.GetInstance().GetDailyQuestModelById(dailyQuestModelList[i].Id) ;
				if(cModel.getBigType()==DailyQuestType.OnceType)
				{
					dailyQuestModelList[i].Progress = 0 ;
				}
			}
		}
		//存储
		SaveDailyQuestList() ;
	}
	
	public void DoDailyQuest(DailyQuestType bigType,DailyQuestType smallType,int count)
	{
		// Only the first quest whose config big and small types both match is touched, and if it
		// is already finished the call returns at once without saving. For example, progress 2
		// plus count 1 against a total of 3 gives 3, which marks the quest finished and raises the
		// duty reminder count. Progress can pass the total: 2 plus 5 stores 7.
		for(int i=0;i<dailyQuestModelList.Count;i++)
		{
			DailyQusetModel cModel = ConfigContext.GetInstance().GetDailyQuestModelById(dailyQuestModelList[i].Id) ;
			if(cModel.getBigType()==bigType && cModel.getSmallType()==smallType)
			{
				//都一致的条件下改变挑战进度
				if(dailyQuestModelList[i].IsFinish==1)
				{
					return ;
				}
				else
				{
					dailyQuestModelList[i].Progress = dailyQuestModelList[i].Progress + count ;
					
					
					if (dailyQuestModelList[i].Progress >= cModel.getTotal())
					{
						dailyQuestModelList[i].IsFinish = 1 ;
						PlayerSession.getInstance().TipEverydayDutyTimes++;
	                    if (PlayerSession.getInstance().TipEverydayDutyTimes > 0)
	                    {
	                        if ( MainMenuPanel.main != null)
	                        {
	                            MainMenuPanel.main.ShowRedPoint();
	                        }
	                        if (PopViewCloseControl.GetInstance() != null)
	                        {
	                            PopViewCloseControl.GetInstance().EverydutyRedPoint(true);
	                        }
	                    }
					}
					
					//存储
					SaveDailyQuestList() ;
					
					return ;
				}
			}
		}
	}
	
	//领取奖励则改变，改变ismain
	public void ChangeDailyQuestIsGetById(int id)
	{
		// Saves even when no entry has this id.
		for(int i=0;i<dailyQuestModelList.Count;i++)
		{
			if(dailyQuestModelList[i].Id==id)
			{
				dailyQuestModelList[i].IsGetPrize = 1 ;
				break;
			}
		}
		//存储
		SaveDailyQuestList() ;
	}
	//完成挑战则改变，进度改变则改变
	public void ChangeDailyQuestIsFinishById(int id)
	{
		// Unlike the other mutators, this one neither saves nor changes the reminder count, so a
		// caller must follow it with SaveDailyQuestList to keep the change.
		for(int i=0;i<dailyQuestModelList.Count;i++)
		{
			if(dailyQuestModelList[i].Id==id)
			{
				dailyQuestModelList[i].IsFinish = 1 ;
				break;
			}
		}
	}
	
	//保存！存储！
	public void SaveDailyQuestList()
	{
		PlayerSession.getInstance().SaveDailyQuestToLocalData(dailyQuestModelList) ;
	}
}
