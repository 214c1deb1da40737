/*
 * Each time the panel is enabled it clears its grid and fills it with one NoticeUI entry per
 * notice from the player session, adding one entry per frame and repositioning the UIGrid once at
 * the end. A null notice list leaves the grid empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NoticePanel : MonoBehaviour {
    public Transform panelParent;
    public GameObject LabelPrefab;
    void OnEnable()
    {
        // Clearing on every enable keeps entries from piling up across openings.
        GameObjectUtil.DestroyChildren(panelParent);
        List<NoticeModel> allList = PlayerSession.getInstance().GetAllNoticeList();
		if(allList != null){
            StartCoroutine(UpdateModel(allList));
		}
    }

    private IEnumerator UpdateModel(List<NoticeModel> models)
    {
        // The first yield moves all creation to the next frame.
        yield return null;
        for (int i = 0; i < models.Count; i++)
        {
            GameObject go = CreatePrefab();
            if (go != null)
            {
                go.transform.parent = panelParent;
                go.transform.localScale = Vector3.one;
                go.SetActive(true);
                // The prefab must carry a NoticeUI component, or this line throws.
                go.GetComponent<NoticeUI>().ChangeUI(models[i]);
                yield return null;
            }
        }
        // Runs once after every entry is parented, so the grid lays out the full list in one pass.
        panelParent.GetComponent<UIGrid>().Reposition();
    }

    GameObject CreatePrefab()
    {
            GameObject go = Instantiate(LabelPrefab) as GameObject;
            return go;
    }

	

}
