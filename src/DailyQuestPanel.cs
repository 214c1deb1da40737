/*
 * Rebuilds the daily quest list each time it is enabled. Old rows are destroyed, then a coroutine
 * creates one DailyQuestUI row per quest from PlayerSession, one per frame. Each row is filled
 * with the config entry of the same id, and the grid is laid out after the last row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DailyQuestPanel : MonoBehaviour {
	
	public Transform panelParent ;
	public GameObject dailyQuestPrefab;
	public Transform flyEndPoint ;
	public Transform flyParent ;
	
	void OnEnable()
	{
		GameObjectUtil.DestroyChildren(panelParent) ;
		
		List<DailyQusetModel> dailyQuestModelDic = PlayerSession.getInstance().GetDailyQuest3List();
		
		StartCoroutine( UpdateModel(dailyQuestModelDic) );
	}
	
	IEnumerator UpdateModel(List<DailyQusetModel> models)
	{
		yield return null;
		
		for(int i=0;i<models.Count;i++)
		{
			GameObject go = CreatePrefab();
			if (go != null)
			{ 
				go.transform.parent = panelParent;
				// Setting transform.parent keeps the world scale, so the local scale is reset to
				// fit the grid.
				go.transform.localScale =Vector3.one;
				go.SetActive(true);
				
				DailyQusetModel cModel = ConfigContext.GetInstance().GetDailyQuestModelById(models[i].Id);
				go.GetComponent<DailyQuestUI> ().ChangeUI(models[i],cModel);
				
				go.GetComponent<DailyQuestUI>().SetFlyEndPoint(flyEndPoint.transform.localPosition , flyParent , flyParent.GetComponent<UIPanel>() ) ;
				yield return null;
			}
		}
		
		//排序
		panelParent.GetComponent<UIGrid>().Reposition(); 
	}
	
	private GameObject CreatePrefab()
	{
		GameObject go2 = Instantiate(dailyQuestPrefab) as GameObject;
		return go2;
	}
}
