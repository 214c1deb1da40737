/*
 * Spawns flying reward popups for gold coins, gold boxes, red bags and collection words, each kind
 * from its own pool of ShowGetGoldCoin instances. Awake registers this controller on PlayerSession
 * as ShowSocreController. ShowAlert stores the words id, calls Dispear on every instance in the
 * matching pool, and starts ShowOne. One frame later, ShowOne gets an instance from GetShowPrefab,
 * places it at the UI position of the world point and shows it. Flight paths are set once when an
 * instance is created, except for collection words, which are reconfigured on every reuse.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShowGetGoldCoinController : MonoBehaviour {
    public GameObject showGetColdCoinPrefab;
    public Transform flyStarEndPoint;
    public Transform[] beizerP2;
    public Transform[] beizerP3;

    public GameObject goldBoxPrefab;
    public Transform goldBoxFlyEndPoint;
    public Transform[] goldBoxBeizerP2;
    public Transform[] goldBoxBeizerP3;

    public GameObject collection_RedBagPrefab;
    public Transform redBagFlyEndPoint;
    public Transform[] redBagBeizerP2;
    public Transform[] redBagBeizerP3;

    public GameObject collectionWords_prefab;
    /// <summary>
    /// Greeting id of the current collection-words popup. ShowAlert sets it before GetShowPrefab
    /// reads it.
    /// </summary>
    public int wordsId;

    public List <ShowGetGoldCoin> showGetGoldCoinList = new List<ShowGetGoldCoin>();
    public List<ShowGetGoldCoin> goldBoxList = new List<ShowGetGoldCoin>();
    public List<ShowGetGoldCoin> redBagList = new List<ShowGetGoldCoin>();
    public List<ShowGetGoldCoin> collectionWordsList = new List<ShowGetGoldCoin>();
    /// <summary>
    /// Indexed by wordsId - 1000, so id 1000 uses element 0 and id 1003 uses element 3. An id below
    /// 1000 or past the end of the list throws an index-out-of-range exception.
    /// </summary>
    public List<Transform> collectionWordsFlyEndPointList = new List<Transform> ();

    void Awake()
    {
        PlayerSession.getInstance().ShowSocreController = this;
    }
	void Start () {
        if (showGetColdCoinPrefab == null)
        {
            Debug.LogError("showGetColdCoinPrefab template is null!!!");
        }
	}

    public void ShowAlert(int score, Vector3 point, FlyItemTypeEnum type, int collectionWordsId)
    {
        // The id is stored on the instance because GetShowPrefab reads it a frame later instead of
        // taking it as a parameter. A second ShowAlert in the same frame overwrites it.
        this.wordsId = collectionWordsId;
        // Only the pool for the requested type is told to Dispear; popups of the other kinds keep
        // playing.
        switch (type)
        {
            case FlyItemTypeEnum.GoldCoin:
                foreach (ShowGetGoldCoin item in showGetGoldCoinList)
                {
                    item.Dispear();
                }
                break;
            case FlyItemTypeEnum.GoldBox:
                foreach (ShowGetGoldCoin item in goldBoxList)
                {
                    item.Dispear();
                }
                break;
            case FlyItemTypeEnum.RedBag:
                foreach (ShowGetGoldCoin item in redBagList)
                {
                    item.Dispear();
                }
                break;
            case FlyItemTypeEnum.CollectionWords:
                foreach (ShowGetGoldCoin item in collectionWordsList)
                {
                    item.Dispear();
                }
                break;
        }

        StartCoroutine(ShowOne(score, point, type));
    }

    IEnumerator ShowOne(int score, Vector3 point, FlyItemTypeEnum type)
    {
        yield return null;
        ShowGetGoldCoin comp = GetShowPrefab(type);
        // Each popup, whether reused or new, is reparented under this transform, scaled to one and
        // moved to the UI position of the world point.
        comp.gameObject.transform.parent = this.transform;
        comp.gameObject.transform.localScale = Vector3.one;
        comp.gameObject.transform.localPosition = WorldToUI(point);

        if (comp != null)
        {
            comp.gameObject.SetActive(true);
            comp.Show();
        }
    }

    /// <summary>
    /// Returns the first inactive instance in the requested pool. If all are active, it
    /// instantiates that type's prefab, sets its end point and Bezier controls, and adds it to the
    /// pool. An enum value with no case returns null.
    /// </summary>
    private ShowGetGoldCoin GetShowPrefab(FlyItemTypeEnum type)
    {
        switch (type)
        {
            case FlyItemTypeEnum.GoldCoin:
                for (int i = 0; i < showGetGoldCoinList.Count; i++)
                {
                    if (!showGetGoldCoinList[i].gameObject.activeSelf)
                    {
                        return showGetGoldCoinList[i];
                    }
                }
                // New coins get their path only here; reused coins keep the path they were given
                // at creation.
                GameObject go1 = Instantiate(showGetColdCoinPrefab) as GameObject;
                ShowGetGoldCoin comp1 = go1.GetComponent<ShowGetGoldCoin>();

                comp1.SetFlyEndPoint(flyStarEndPoint.localPosition);
                comp1.SetBezierP2(beizerP2);
                comp1.SetBezierP3(beizerP3);

                showGetGoldCoinList.Add(comp1);
                return comp1;
            case FlyItemTypeEnum.GoldBox:
                for (int i = 0; i < goldBoxList.Count; i++)
                {
                    if (!goldBoxList[i].gameObject.activeSelf)
                    {
                        return goldBoxList[i];
                    }
                }

                GameObject go2 = Instantiate(goldBoxPrefab) as GameObject;
                ShowGetGoldCoin comp2 = go2.GetComponent<ShowGetGoldCoin>();

                comp2.SetFlyEndPoint(goldBoxFlyEndPoint.localPosition);
                comp2.SetBezierP2(goldBoxBeizerP2);
                comp2.SetBezierP3(goldBoxBeizerP3);

                goldBoxList.Add(comp2);
                return comp2;
            case FlyItemTypeEnum.RedBag:
                for (int i = 0; i < redBagList.Count; i++)
                {
                    if (!redBagList[i].gameObject.activeSelf)
                    {
                        return redBagList[i];
                    }
                }

                GameObject go3 = Instantiate(collection_RedBagPrefab) as GameObject;
                ShowGetGoldCoin comp3 = go3.GetComponent<ShowGetGoldCoin>();

                comp3.SetFlyEndPoint(redBagFlyEndPoint.localPosition);
                comp3.SetBezierP2(redBagBeizerP2);
                comp3.SetBezierP3(redBagBeizerP3);

                redBagList.Add(comp3);
                return comp3;
            case FlyItemTypeEnum.CollectionWords:
                for (int i = 0; i < collectionWordsList.Count; i++)
                {
                    if (!collectionWordsList[i].gameObject.activeSelf)
                    {
                        // Unlike the other kinds, a reused words popup gets its text, end point
                        // and Bezier controls reset, because they depend on wordsId.
                        ShowGetGoldCoin tempComp = collectionWordsList[i];
                        string text = string.Empty;
                        // Text is filled in only when the greeting model's IsGetThis is 1;
                        // otherwise ShowWords gets an empty string.
                        GreetingValueModel gvMode1 = PlayerSession.getInstance().GetGreetingModelById(this.wordsId);
                        if (gvMode1.IsGetThis == 1)
                        {
                            text = ConfigContext.GetInstance().GetGreetingTextModelById(gvMode1.GreetingValue).getText();
                        }

                        tempComp.ShowWords(text);
                        tempComp.SetFlyEndPoint(collectionWordsFlyEndPointList[wordsId - 1000].localPosition);
                        // Words popups use the red bag's Bezier control points.
                        tempComp.SetBezierP2(redBagBeizerP2);
                        tempComp.SetBezierP3(redBagBeizerP3);
                        return tempComp;
                    }
                }

                GameObject go4 = Instantiate(collectionWords_prefab) as GameObject;
                ShowGetGoldCoin comp4 = go4.GetComponent<ShowGetGoldCoin>();

                string text4 = string.Empty;
                GreetingValueModel gvMode = PlayerSession.getInstance().GetGreetingModelById(this.wordsId);
                if (gvMode.IsGetThis == 1)
                {
                    text4 = ConfigContext.GetInstance().GetGreetingTextModelById(gvMode.GreetingValue).getText();
                }

                comp4.ShowWords(text4);
                comp4.SetFlyEndPoint(collectionWordsFlyEndPointList[wordsId - 1000].localPosition);
                comp4.SetBezierP2(redBagBeizerP2);
                comp4.SetBezierP3(redBagBeizerP3);
                
                collectionWordsList.Add(comp4);
                return comp4;
        }

        return null;
    }

    /// <summary>
    /// Projects a world point to screen space through Camera.main, then into the UICamera's world
    /// space. It then sets z to 0 and multiplies by 400 to get the local position used under this
    /// transform.
    /// </summary>
    public Vector3 WorldToUI(Vector3 point)
    {
        Vector3 pos = Camera.main.WorldToScreenPoint (point);
		Vector3 pos2 = UICamera.currentCamera.ScreenToWorldPoint(pos);
		pos2.z = 0;
		return 400f * pos2;
    }
}
