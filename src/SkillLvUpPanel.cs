/*
 * Each time the panel is enabled, it clears the grid and rebuilds one SkillLvUp entry for each
 * configured skill price record, showing the selected hero's level in that skill. Entries are
 * created one per frame by a coroutine, and the UIGrid is repositioned only after the last one is
 * added.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SkillLvUpPanel : MonoBehaviour
{
	public Transform parent;
	public GameObject SkillLvUpPrefab;

	void OnEnable ()
	{
		GameObjectUtil.DestroyChildren (parent);
		// Started by name, so it can also be stopped by name with StopCoroutine.
		StartCoroutine ("ShowSkillLvUp");

	}

	private GameObject CreateGameObjectByPrefab ()
	{
		GameObject go = GameObject.Instantiate (SkillLvUpPrefab) as GameObject;
		return go;
	}
	
	IEnumerator ShowSkillLvUp ()
	{
		// Building starts one frame after OnEnable, after the children have been cleared.
		yield return null;
		List<SkillLvUpPriceModel> skillLvPriceList = ConfigContext.GetInstance ().GetAllSkillLvUpPriceModel ();
		HeroModel heroModel = PlayerSession.getInstance ().GetHeroModelById (PlayerSession.getInstance ().selectHeroId);
		for (int i = 0; i < skillLvPriceList.Count; i++) {			
			GameObject go = CreateGameObjectByPrefab ();
			if (go != null) {
				go.transform.parent = parent;
				go.transform.localScale = Vector3.one;
				go.GetComponent<SkillLvUp> ().setId (skillLvPriceList [i].getId ());
				go.GetComponent<SkillLvUp> ().setNowHeroId (PlayerSession.getInstance ().selectHeroId);
				go.GetComponent<SkillLvUp> ().SetIconSprite (skillLvPriceList [i].getIcon ());
				int skillLv = heroModel.getSkillLvBySkillType (skillLvPriceList [i].getSkillType ());
				// Caps the displayed level at the record's full level, so a stored 7 with a full
				// level of 5 shows 5.
				if (skillLv > skillLvPriceList [i].getFullLevel()) {
					skillLv = skillLvPriceList [i].getFullLevel();
				}
				go.GetComponent<SkillLvUp> ().setNowLv (skillLv);
				go.GetComponent<SkillLvUp> ().setSkillLvUpModel (skillLvPriceList [i]);
				go.GetComponent<SkillLvUp> ().SetUI ();
				
				go.SetActive (true);
				// One entry per frame spreads the work; the layout is only right after the
				// Reposition call below.
				yield return null;
			}
		}
		parent.GetComponent<UIGrid> ().Reposition ();
	}

}
