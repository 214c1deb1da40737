/*
 * Shows a flying gold-coin score popup taken from a reusable pool of ShowGetGoldCoin instances.
 * ShowAlert calls Dispear on every pooled popup and then starts ShowOne. One frame later, ShowOne
 * takes an inactive instance or creates a new one and places it at this transform's origin. It
 * then sets the flight end point, Bezier control points, score and icon, and calls Show.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShowBigGoldCoinController : MonoBehaviour {
    public GameObject showGetColdCoinPrefab;
    public Transform flyStarEndPoint;
    public Transform[] beizerP2;
    public Transform[] beizerP3;
    public List<ShowGetGoldCoin> showGetGoldCoinList;
    
    void Start () {
        if (showGetColdCoinPrefab == null) {
            Debug.LogError ("showGetColdCoinPrefab template is null!!!");
        }
        // Start replaces any list set in the Inspector with an empty one, so the pool always
        // starts empty.
        showGetGoldCoinList = new List<ShowGetGoldCoin> ();
    }
    
    public void ShowAlert (int score)
    {
        foreach (ShowGetGoldCoin item in showGetGoldCoinList) {
            item.Dispear ();
        }
        StartCoroutine (ShowOne (score));
    }
    
    IEnumerator ShowOne (int score)
    {
        yield return null;
        GameObject go = GetShowPrefab ();
        go.transform.parent = transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        ShowGetGoldCoin comp = go.GetComponent <ShowGetGoldCoin> ();
        if (comp != null) {
            go.SetActive (true);
            comp.SetFlyEndPoint (flyStarEndPoint.localPosition);
            comp.SetBezierP2 (beizerP2);
            comp.SetBezierP3 (beizerP3);
            comp.SetScore (score);
            comp.SetIcon ();
            comp.Show ();
        }
    }
    
    private GameObject GetShowPrefab ()
    {
        // The first inactive instance is reused. A new one is instantiated and added only when
        // every pooled instance is active.
        for (int i = 0; i < showGetGoldCoinList.Count; i++) {
            if (!showGetGoldCoinList [i].gameObject.activeSelf) {
                return showGetGoldCoinList [i].gameObject;
            }
        }
        GameObject go = Instantiate (showGetColdCoinPrefab) as GameObject;
        ShowGetGoldCoin comp = go.GetComponent <ShowGetGoldCoin> ();
        showGetGoldCoinList.Add (comp);
        return go;
    }
}
