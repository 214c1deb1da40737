/*
 * Fills the level map with one tile per position each time the map is enabled. The level list is
 * loaded from config only once. A coroutine then pairs each position with the config entry of the
 * same index and the player's saved progress, configures a pooled tile and yields a frame between
 * tiles. OnDisable deactivates every tile so the next enable reuses them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 关卡地图 UI
/// </summary>
public class RiskLevelMap : MonoBehaviour
{

	public GameObject riskLevelPrefab;
	public Transform[] riskLevelPositions;
	public RiskLevelPop riskLevelPop;
	public Transform closeButton;

	private List<RiskLevelModel> riskLevelList;

	public List<GameObject> riskLevelPrefabList = new List<GameObject> ();

	private static RiskLevelMap instance = null;

	public static RiskLevelMap GetInstance ()
	{
		return instance;
	}

	void Awake ()
	{
		instance = this;
	}

	void Start ()
	{
		UIEventListener.Get (closeButton.gameObject).onClick += CloseRiskLevel;
	}

	void OnEnable ()
	{
		if (riskLevelList == null) {
			riskLevelList = ConfigContext.GetInstance ().GetRiskLevelModelList ();
		}
		StartCoroutine ("UpdateModel");
	}

	IEnumerator UpdateModel ()
	{
		yield return null;
		GameObject go = null;
		Transform nowPosition = null;

		// riskLevelList must have at least as many entries as there are positions.
		for (int i = 0; i < riskLevelPositions.Length; i++) {
			go = CreatePrefab ();
			if (go != null) {
				RiskLevelModel pModel = PlayerSession.getInstance ().GetRiskLevelModelById (riskLevelList [i].Id);
				//第一关默认解锁
				if (i == 0 && pModel.IsUnlock == 0) {
					PlayerSession.getInstance ().SaveRiskLevelIsUnlockOrIsFinishById (pModel.Id, true);
				}
				// Levels that are unlocked but not yet finished get the scale tween.
				if (pModel.IsUnlock == 1 && pModel.IsFinish == 0) {
					nowPosition = riskLevelPositions [i];
					go.GetComponent<RiskLevelUI> ().SetAnimation (true);
				} else {
					go.GetComponent<RiskLevelUI> ().SetAnimation (false);
				}
				go.GetComponent<RiskLevelUI> ().ChangeUI (riskLevelList [i], pModel, i, OpenRiskLevelPopByDelete);
				go.transform.parent = riskLevelPositions[i];
				go.transform.localPosition = Vector3.zero;
				go.transform.localScale = Vector3.one;
				go.SetActive (true);
				yield return null;
			}
		}
	}

	void OnDisable ()
	{
		for (int i = 0; i < riskLevelPrefabList.Count; i++) {
			riskLevelPrefabList [i].SetActive (false);
		}
	}

	private GameObject CreatePrefab ()
	{
		// Returns the first inactive pooled tile, or instantiates and records a new one. Each tile
		// is activated before the next call, so one tile is never handed out twice in a pass.
		for (int i = 0; i < riskLevelPrefabList.Count; i++) {
			if (!riskLevelPrefabList [i].activeSelf) {
				return riskLevelPrefabList [i];
			}
		}
		GameObject go = Instantiate (riskLevelPrefab)as GameObject;
		riskLevelPrefabList.Add(go);
		return go;
	}
 
	public void OpenRiskLevelPopByDelete (RiskLevelModel cModel, RiskLevelModel pModel)
	{
		riskLevelPop.ChangePopUI (cModel, pModel);
		riskLevelPop.gameObject.SetActive (true);
	}
 
	/// <summary>
	/// Closes the challenge panel and its black background, and clears the mask flag.
	/// </summary>
	private void CloseRiskLevel (GameObject go)
	{
		PanelController.getInstance ().HidePanel (PanelController.UIPanelEnum.ChallengePanel);
		PanelController.getInstance ().HideBlackBackGround ();
		PlayerSession.getInstance ().IsShowMask = false;
	}

}
