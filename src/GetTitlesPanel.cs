/*
 * Builds the scrolling list of title rows each time the panel is enabled. OnEnable clears the old
 * rows and sorts the configured achievements by ShowOrder. A coroutine then creates one
 * GetTitlesUI row per achievement, one per frame, and re-lays out the grid as it goes.
 * TitlesSelectedResetUI later redraws every row it created.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class GetTitlesPanel : GameBasePanel 
{
	public Transform panelParent;
	public GameObject getTitlesPrefab;

	private List<GetTitlesUI> myGetTitlesList = new List<GetTitlesUI>();

	private void OnEnable()
	{
		myGetTitlesList.Clear();
		GameObjectUtil.DestroyChildren(panelParent);
		List<AchieveModel> list =  ConfigContext.GetInstance ().GetAchieveList ();
		// LINQ OrderBy is stable, so achievements with the same ShowOrder keep their config order.
		List<AchieveModel> list2 = list.OrderBy (s => s.ShowOrder).ToList ();
		StartCoroutine (UpdateModel (list2));
	}

	private IEnumerator UpdateModel (List<AchieveModel> models)
	{

		// Waits one frame before building, so the destroyed children are gone first.
		yield return 0;
		
		for (int i=0; i<models.Count; i++) {
			GameObject go = CreatePrefab ();
			if (go != null) {
				go.transform.parent = panelParent;
				go.transform.localScale = Vector3.one;
				go.SetActive (true);
				// The id must be set before ChangeThisUI, which looks up the player state and
				// config by that id.
				go.GetComponent<GetTitlesUI> ().setId (models [i].Id);
				go.GetComponent<GetTitlesUI> ().ChangeThisUI ();
				myGetTitlesList.Add (go.GetComponent<GetTitlesUI> ());
				yield return 0;
				panelParent.GetComponent<UIGrid>().Reposition();
			}
		}
		
		panelParent.GetComponent<UIGrid>().Reposition();
	}

	private GameObject CreatePrefab ()
	{
		GameObject go = Instantiate (getTitlesPrefab) as GameObject;
		return go;
	}

	/// <summary>
	/// Picks, for each achievement type, the player's model for that type's FirstAchieveId,
	/// skipping types the player has no model for.
	/// </summary>
	private List<AchieveModel> UpdateShowAchieveList()
	{
		List<AchieveModel> showList = new List<AchieveModel>();
		
		List<AchieveTypeModel> typeModels = ConfigContext.GetInstance().GetAllAchieveTypeModel();
		for(int i=0; i<typeModels.Count; i++)
		{
			AchieveModel model = PlayerSession.getInstance().GetAchieveModelById(typeModels[i].FirstAchieveId);
			if(model != null)
			{
				showList.Add(model);
			}
		}
		return showList;
	}

	public void TitlesSelectedResetUI()
	{
		for(int i=0; i<myGetTitlesList.Count; i++)
		{
			myGetTitlesList[i].ChangeThisUI();
		}
	}
}
