/*
 * Creates the three award sub-panels from their prefabs under panelParent only when they are first
 * shown, and toggles their visibility. A static instance set in Awake lets other scripts reach it.
 * ShowPanel reuses a cached panel, or instantiates, parents and caches a new one. HidePanel only
 * deactivates panels that already exist. Start opens the achievement panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class AwardPopupPanelController : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so getInstance returns null until an instance has awakened.
	/// </summary>
	private static AwardPopupPanelController instance=null;
	
	public enum UIPanelEnum{
		AchievePanel,
		RankingListPanel,
		PlayerStauePanel

	};
	
	/// <summary>
	/// Holds one panel per enum value; this class only ever adds entries.
	/// </summary>
	private Dictionary<UIPanelEnum, GameObject> panelDic;

	public Transform panelParent;
	public GameObject achievePanelPrefab;
	public GameObject rankingListPrefab;
	public GameObject playerStauePrefab;
	
	public static AwardPopupPanelController  getInstance(){
		return instance;
	}
	
	// Use this for initialization
	void Awake () {
		instance = this;
		this.panelDic = new Dictionary<UIPanelEnum, GameObject>();

	}

	void Start () {
		ShowPanel(UIPanelEnum.AchievePanel);
	}
	
	public bool HidePanel(UIPanelEnum  type){
		GameObject tmpGameObject = GetGameObject (type);
		if (tmpGameObject != null) {
			tmpGameObject.SetActive(false);
			return true;
		}
		return false;
	}
	
	public bool ShowPanel (UIPanelEnum type) {
		GameObject go = GetGameObject (type);
		if (go != null) {
			ShowEffect (go);
			return true;
		}
		
		// The panel is not cached yet, so it is created and kept inactive while it is reparented.
		GameObject tmpPrefab = CreateGameObject(type);
		if (tmpPrefab != null) {
			tmpPrefab.SetActive(false);
			// Setting the parent keeps the world position, so the local position is saved first
			// and restored afterwards. This keeps the prefab's own offset under panelParent.
			Vector3 localPosition = tmpPrefab.transform.localPosition;
			tmpPrefab.transform.parent = panelParent;
			tmpPrefab.transform.localPosition = localPosition;
			tmpPrefab.transform.localScale = Vector3.one; 
			
			ShowEffect(tmpPrefab);
			
			// Cached only after a successful creation. A null from CreateGameObject leaves the
			// cache unchanged and returns false.
			panelDic[type] = tmpPrefab;
			return true;
		}
		return false;
	}
	
	
	//根据类型查找相应的GameObject
	GameObject GetGameObject(UIPanelEnum type){
		foreach(KeyValuePair<UIPanelEnum, GameObject> pair in panelDic){
			
			if(pair.Key.Equals(type))
				return pair.Value;
		}
		return null;
	}
	
	GameObject CreateGameObject(UIPanelEnum type){
		
		GameObject tmpPrefab=null;
		switch(type){
		case UIPanelEnum.AchievePanel:
			tmpPrefab = Instantiate (achievePanelPrefab) as GameObject;
			break;
		case UIPanelEnum.PlayerStauePanel:
			tmpPrefab = Instantiate (playerStauePrefab) as GameObject;
			break;
		case UIPanelEnum.RankingListPanel:
			tmpPrefab = Instantiate (rankingListPrefab) as GameObject;
			break;
		// Any other value yields null, which ShowPanel reports as false.
		default:
			break;
		}
		
		return tmpPrefab;
	}
	
	void ShowEffect (GameObject go) {
		go.SetActive (true);
	}
	

	
}
