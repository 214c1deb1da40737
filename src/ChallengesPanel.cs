/*
 * Runs a tabbed popup with four challenge pages. Each tab button is paired with a page under the
 * same string key in two dictionaries. Clicking a tab activates only its page and paints only its
 * button yellow, while the others turn red. Start fills the dictionaries before wiring the clicks,
 * because every tab handler reads them. The close button plays a sound and asks PanelController to
 * hide this popup and its dark backdrop.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChallengesPanel : MonoBehaviour
{
	//基本界面
	public Transform closeButton ;
	
	//挑战按钮和界面
	public Transform dailyQuestButton ;
	public GameObject dailyQuestGameObject ;
	public Transform greetingsCollectionButton ;
	public GameObject greetingsCollectionGameObject ;
	public Transform getTilesButton ;
	public GameObject getTilesGameObject ;
	public Transform redBagsButton ;
	public GameObject redBagsGameObject ;
	
	//界面和菜单的字典对应
	public Dictionary<string,GameObject> challengesDic = new Dictionary<string, GameObject>();
	public Dictionary<string,UISprite> buttonDic = new Dictionary<string, UISprite>();
	
		void Start ()
	{
		AddGameObjectToDic();
		UIEventListener.Get(closeButton.gameObject).onClick+=ClosePopupHandler;
		UIEventListener.Get(dailyQuestButton.gameObject).onClick+=ShowDailyQuestHandler;
		UIEventListener.Get(greetingsCollectionButton.gameObject).onClick+=ShowGreetingsCOllectionHandler;
		UIEventListener.Get (getTilesButton.gameObject).onClick+=ShowGetTilesHandler;
		UIEventListener.Get(redBagsButton.gameObject).onClick+=ShowRedBagsHandler;
	
		// OnEnable runs before Start on the first enable, while both dictionaries are still empty
		// and its call changes nothing, so this call is what selects the daily quest tab the first
		// time.
		ShowDailyQuestHandler (dailyQuestButton.gameObject) ;
	}
	
	/// <summary>
	/// Each later reopening of the popup resets it to the daily quest tab.
	/// </summary>
	void OnEnable()
	{
		ShowDailyQuestHandler (dailyQuestButton.gameObject) ;
	}
	
	/// <summary>
	/// Clears both dictionaries first so a second call does not throw on duplicate keys. Unassigned
	/// references are left out, so their tabs have nothing to show or recolor. Each assigned button
	/// needs a UISprite, because ChangeButtonColor sets spriteName on every stored value.
	/// </summary>
	private void AddGameObjectToDic()
	{
		challengesDic.Clear();
		if(dailyQuestGameObject!=null)
		{
			challengesDic.Add("dailyQuest",dailyQuestGameObject) ;
		}
		if(greetingsCollectionGameObject!=null)
		{
			challengesDic.Add("greetingsCollection",greetingsCollectionGameObject) ;
		}
		if(getTilesGameObject!=null)
		{
			challengesDic.Add("getTiles",getTilesGameObject) ;
		}
		if(redBagsGameObject!=null)
		{
			challengesDic.Add("redBags",redBagsGameObject) ;
		}
		
		buttonDic.Clear();
		if(dailyQuestButton!=null)
		{
			buttonDic.Add("dailyQuest",dailyQuestButton.GetComponent<UISprite>()) ;
		}
		if(greetingsCollectionButton!=null)
		{
			buttonDic.Add("greetingsCollection",greetingsCollectionButton.GetComponent<UISprite>()) ;
		}
		if(getTilesButton!=null)
		{
			buttonDic.Add("getTiles",getTilesButton.GetComponent<UISprite>()) ;
		}
		if(redBagsButton!=null)
		{
			buttonDic.Add("redBags",redBagsButton.GetComponent<UISprite>()) ;
		}
	}
	
	
	private void ClosePopupHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio(14024);
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.ChallengePanel);
		PanelController.getInstance().HideBlackBackGround();
	}
	
	private void ShowDailyQuestHandler(GameObject go)
	{
		ShowOneGameObject("dailyQuest") ;
		ChangeButtonColor("dailyQuest") ;
	}
	private void ShowGreetingsCOllectionHandler(GameObject go)
	{
		ShowOneGameObject("greetingsCollection") ;
		ChangeButtonColor("greetingsCollection") ;
	}
	private void ShowGetTilesHandler(GameObject go)
	{
		ShowOneGameObject("getTiles") ;
		ChangeButtonColor("getTiles") ;
	}
	
	private void ShowRedBagsHandler(GameObject go)
	{
		ShowOneGameObject("redBags") ;
		ChangeButtonColor("redBags") ;
	}
	
	/// <summary>
	/// Hides every page, then shows the one for the key; an unknown key leaves all pages hidden.
	/// </summary>
	private void ShowOneGameObject(string key)
	{
		foreach(GameObject tmp in challengesDic.Values)
		{
			tmp.SetActive(false) ;
		}
		if(challengesDic.ContainsKey(key))
		{
			challengesDic[key].SetActive(true) ;
		}
	}
	
	private void ChangeButtonColor(string key)
	{
		foreach(UISprite tmp in buttonDic.Values)
		{
			tmp.spriteName = "Player_RedButton" ;
		}
		
		if(buttonDic.ContainsKey(key))
		{
			buttonDic[key].spriteName = "Player_YellowButton" ;
		}
	}
}
