/*
 * Holds the prize models for the box screen, keyed by icon name, and shows one at a time with a
 * grow-in scale tween.
 */
using UnityEngine;
using System.Collections.Generic;


public class GoldBoxPrizeList : MonoBehaviour {

	
	public GameObject xingXing;

	public GameObject baoShi;

	public GameObject xiChenQi;

	public GameObject huDun;

	public GameObject feiXingQi;

	public GameObject shuangBeiXingXing;

	public GameObject weiJing;

	public GameObject linDang;

	public GameObject yiFu;

	public GameObject shouHua;

	private Dictionary<string,GameObject> prizeDic = new Dictionary<string, GameObject> ();

	/// <summary>
	/// Holds each model's original scale, captured once so later tweens never record a shrunken
	/// scale.
	/// </summary>
	private Dictionary<GameObject,Vector3> prizeScaleDic = new Dictionary<GameObject, Vector3> ();

	public void AddGameIntoDic()
	{
		// Cleared first because GoldBoxPanel calls this on every enable, and adding a key that is
		// already present would throw.
		prizeDic.Clear();
		prizeDic.Add("N115_Star",xingXing);
		prizeDic.Add("N115_Gem",baoShi);
		prizeDic.Add("N115_VacuumCleaner",xiChenQi);
		prizeDic.Add("N115_Shield",huDun);
		prizeDic.Add("N115_Aircraft",feiXingQi);
		prizeDic.Add("N115_DoubleStars",shuangBeiXingXing);
		prizeDic.Add("N115_Scarf",weiJing);
		prizeDic.Add("N115_SmallBell",linDang);
		prizeDic.Add("N115_Bellyband",yiFu);
		prizeDic.Add("N115_Armlet",shouHua);
	}

	public void ShowOnePrizeByKey(string key)
	{
		foreach (KeyValuePair<string,GameObject> val in this.prizeDic) 
		{
			// A key with no match leaves every prize hidden.
			if (val.Key.Equals(key)) {
				//展开
				val.Value.SetActive (true);
				// Grows from zero back to the scale recorded the first time it was shown, over 1.05 seconds.
				if (!prizeScaleDic.ContainsKey (val.Value)) {
					prizeScaleDic [val.Value] = val.Value.transform.localScale;
				}
				ScalePrize (val.Value, 1.05f, prizeScaleDic [val.Value]);
			} else {
				//隐藏
				val.Value.SetActive (false);
			}
		}
	}


	public void ScalePrize(GameObject go,float time,Vector3 maxScale)
	{
		// Starts from zero so TweenScale grows the model up to maxScale.
		go.transform.localScale = Vector3.zero;
		TweenScale.Begin (go, time, maxScale);
	}

	public void CloseAllPrize()
	{
		// Does nothing if AddGameIntoDic has not filled the dictionary yet.
		foreach (GameObject val in this.prizeDic.Values) 
		{
			val.SetActive(false);
		}
	}

}
