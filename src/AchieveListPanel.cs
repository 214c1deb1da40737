/*
 * Shows one entry per achievement type: the first achievement in that type whose prize the player
 * has not yet claimed. Each time the panel is enabled it clears the grid under panelParent, builds
 * that list and sorts it by ShowOrder. It then hands the list to a coroutine that instantiates one
 * prefab per entry across frames and lays out the UIGrid.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class AchieveListPanel : GameBasePanel
{
	public Transform panelParent;
	public GameObject achievePrefab;
	
	void OnEnable() {
	
		GameObjectUtil.DestroyChildren (panelParent);
	
		// A type with nothing left to claim adds nothing, so this list can be shorter than the
		// type list or empty.
		List<AchieveModel> allAchieveClaima = UpdateShowAchieveList ();
	
		List<AchieveModel> allOrderAchieveClaima = allAchieveClaima.OrderBy (s => s.ShowOrder).ToList ();
	
		StartCoroutine (UpdateAchieveModel (allOrderAchieveClaima));
}

	/// <summary>
	/// Yields once before starting and once after each created entry, so entries appear one per
	/// frame. The UI is filled from the session's model with the same Id, not from the model passed
	/// in.
	/// </summary>
	IEnumerator UpdateAchieveModel(List<AchieveModel> models) {
		yield return null;

		int num = 0;
		foreach (AchieveModel model in models) {

				num ++;

				AchieveModel pModel = PlayerSession.getInstance().GetAchieveModelById(model.Id);
				GameObject go = CreateAchieve();
				if(go != null){
					go.transform.parent = panelParent;
					go.transform.localScale = Vector3.one;
					SetAchieveUI(go, pModel);
					// The grid is laid out early once the sixth entry exists; the Reposition after
					// the loop covers every entry.
					if(num == 6){
						panelParent.GetComponent<UIGrid>().Reposition();
					}
					yield return null;
				}
		}

	panelParent.GetComponent<UIGrid>().Reposition();
	}

	List<AchieveModel> UpdateShowAchieveList ()
	{
				List<AchieveModel> allAchieveClaima = new List<AchieveModel> ();

				List<AchieveTypeModel> allTypeModelClaima = ConfigContext.GetInstance ().GetAllAchieveTypeModel ();

				for (int i = 0; i < allTypeModelClaima.Count; i++) {

						// Each type is identified by its FirstAchieveId; a null result means the
						// type has nothing to show.
						AchieveModel model = PlayerSession.getInstance ().GetFirstNotGetPrizeAchieveModelByType (allTypeModelClaima [i].FirstAchieveId);
						if (model != null) {
								allAchieveClaima.Add (model);
						}
				}
	
				return allAchieveClaima;

	}

	void OnReSetAchieveGrid() {
		panelParent.GetComponent<UIGrid>().Reposition();
	}

	void SetAchieveUI(GameObject go, AchieveModel pModel) {
		go.GetComponent<Achieve>().ChangeUIInfo(pModel.Id);
	}

	GameObject CreateAchieve () {

		GameObject tmpPrefab;
		tmpPrefab = Instantiate (achievePrefab) as GameObject;
		return tmpPrefab;
	}
}
