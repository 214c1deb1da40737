/*
 * Fills a grid with recharge goods from the config, sorted by ShowOrder, then appends one
 * gift-pack entry while the player's purchase count for it is below 5. Entries are added one per
 * frame by a coroutine, and the grid is repositioned after each one and once more at the end.
 * Awake stores the component in a static field so other code can reach it through GetInstance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class RechargePanel : MonoBehaviour {
    public Transform panelParent;
    public GameObject goodsPrefab;
	public GameObject liBaoList;
    void OnEnable()
    {
        UpdateRechargePanel();
    }

    public void UpdateRechargePanel()
    {
        // Removes the previous entries so a repeated UpdateRechargePanel call does not duplicate
        // the list.
        GameObjectUtil.DestroyChildren(panelParent);
        List<RechargeModel> allList = ConfigContext.GetInstance().GetRechargeList();
        // LINQ OrderBy is a stable sort, so goods with equal ShowOrder keep their config order.
        List<RechargeModel> rank = allList.OrderBy(s => s.ShowOrder).ToList();
        // Started by method name, which lets Unity stop it by the same string.
        StartCoroutine("UpdateModel", rank);
    }

    private IEnumerator UpdateModel(List<RechargeModel> models)
    {
        yield return null;
        for (int i = 0; i < models.Count; i++)
        {
            GameObject go = CreatePrefab();
            if (go != null)
            {
                go.transform.parent = panelParent;
                go.transform.localScale = Vector3.one;
                go.SetActive(true);
                // The goods prefab must carry a RechargeUI component.
                go.GetComponent<RechargeUI>().UpdateUI(models[i]);
                yield return null;
                // Repositioning after each entry lays the grid out as it grows instead of only at
                // the end.
                panelParent.GetComponent<UIGrid>().Reposition();
            }
        }

		// The gift pack is added while the count is below 5: 4 adds it, 5 or more does not.
		if( PlayerSession.getInstance().PlayerInfo.IsTeShuYouHuiLiBaoBuyTimes < 5 ){
            GameObject golibao = Instantiate(liBaoList) as GameObject;
            golibao.transform.parent = panelParent;
            golibao.transform.localScale = Vector3.one;
		}
        // Waits a frame before the last Reposition, after the gift-pack entry has been parented.
        yield return null;
        panelParent.GetComponent<UIGrid>().Reposition();
    }

    GameObject CreatePrefab()
    {
            GameObject go = Instantiate(goodsPrefab) as GameObject;
            return go;
    }
	
	private static RechargePanel instance;
	public static RechargePanel GetInstance(){
		return instance;
	}
	/// <summary>
	/// Holds the most recently awakened panel.
	/// </summary>
	void Awake(){
		instance = this;
		
	}
}
