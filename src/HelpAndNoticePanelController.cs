/*
 * Opens one of three panel prefabs under a shared parent and shows or hides it by type. Each
 * prefab is instantiated on its first ShowPanel call and cached in panelDic. Later calls reuse the
 * cached object. Awake must run before any call, because it sets the static instance and creates
 * the dictionary. Start opens the help panel at once.
 */
using UnityEngine;
using System.Collections.Generic;

public class HelpAndNoticePanelController : MonoBehaviour {
	public enum UIPanelEnum {
		HelpPanel,
		NoticePanel,
		VoicePanel
	};
	
	/// <summary>
	/// Cache of panels already created, with at most one object per type. HidePanel can only act on
	/// entries stored here by ShowPanel.
	/// </summary>
	private Dictionary<UIPanelEnum,GameObject> panelDic;
	public Transform panelParent;
	
	public GameObject helpPanelPrefab;
	public GameObject noticePanelPrefab;
	public GameObject voicePanelPrefab;
	
	/// <summary>
	/// Set in Awake, so getInstance returns null until this component has awoken, and the last
	/// instance to wake replaces any earlier one.
	/// </summary>
	private static HelpAndNoticePanelController instance = null;
	public static HelpAndNoticePanelController getInstance(){
		return instance;
	}
	
	void Awake(){
		instance = this;
		panelDic = new Dictionary<UIPanelEnum, GameObject>();
	}
	
	// Use this for initialization
	void Start () {
		ShowPanel (UIPanelEnum.HelpPanel);
	}
	
	/// <summary>
	/// Returns false when the panel of this type was never created, because there is nothing to
	/// deactivate.
	/// </summary>
	public bool HidePanel(UIPanelEnum type){
		GameObject go = GetGameObject(type);
		if(go != null){
			go.SetActive(false);
			return true;
		}
		return false;
	}
	
	public bool ShowPanel(UIPanelEnum type){
		GameObject go = GetGameObject(type);
		if(go != null){
			ShowEffect(go);
			return true;
		}
		
		// First show of this type: the new object is kept inactive while it is reparented and
		// rescaled, then activated and cached.
		GameObject newGo = CreateGameObject(type);
		if(newGo != null){
			newGo.SetActive(false);
			// Assigning transform.parent keeps the world position and changes the local one, so
			// the prefab's local position is saved before the change and restored after it.
			Vector3 localPos = newGo.transform.localPosition;
			newGo.transform.parent = panelParent;
			newGo.transform.localPosition = localPos;
			newGo.transform.localScale = Vector3.one;
			ShowEffect(newGo);
			panelDic[type] = newGo;
			return true;
			
		}
		return false;
	}
	
	private GameObject GetGameObject(UIPanelEnum type){
		// A linear scan over the entries that returns the same value a dictionary lookup by key
		// would.
		foreach(KeyValuePair<UIPanelEnum,GameObject> kv in panelDic){
			if(kv.Key.Equals(type)){
				return kv.Value;
			}
		}
		return null;
	}
	
	private GameObject CreateGameObject(UIPanelEnum type){
		GameObject go = null;
		// A type with no case leaves go null, which makes ShowPanel return false.
		switch(type){
		case UIPanelEnum.HelpPanel:
			go = Instantiate(helpPanelPrefab) as GameObject;
			break;
		case UIPanelEnum.NoticePanel:
			go = Instantiate(noticePanelPrefab) as GameObject;
			break;
		case UIPanelEnum.VoicePanel:
			go = Instantiate(voicePanelPrefab) as GameObject;
			break;
			
		}
		return go;
		
	}
	private void ShowEffect(GameObject go){
		 go.SetActive(true);
	}
}
