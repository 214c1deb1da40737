/*
 * Singleton that shows a flying 3D coin for a jinBi or yinBi pickup. Fly3DItemByType starts a
 * coroutine that, a frame later, takes an idle model of that type from its pool or creates one. It
 * then puts the model at this object's origin and starts its Bezier flight.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Item3DFlyController : MonoBehaviour {

	public Transform[] P2;
	public Transform[] P3;
	
	public GameObject jinBi; 
	public GameObject yinBi; 
	
	public Transform flyStarEndPoint; 
	
	
	//存储对象池的列表
	public List<Item3DFly> jinBiList = new List<Item3DFly>();
	public List<Item3DFly> yinBiList = new List<Item3DFly>();
	
	private static Item3DFlyController instance = null;
	
	void Awake(){
		
		instance = this;
	}
	
	public static Item3DFlyController GetInstance(){
		
		return instance;
	}
	
	public void Fly3DItemByType(TiaoZiType tiaoZiType){
		
		StartCoroutine("ShowOne",tiaoZiType);	
	}
	
	IEnumerator ShowOne(TiaoZiType tiaoZiType){
		
		//拾取到物品后，会对应发射出一个3d物体
		yield return null;
		
		Item3DFly comp = GetShowPrefab(tiaoZiType);

	if(comp != null){
			
		comp.gameObject.transform.parent = transform;
		comp.gameObject.transform.localScale = Vector3.one;			
		comp.gameObject.transform.localPosition = Vector3.zero;
		comp.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(270,0,0));
		comp.gameObject.SetActive(true);
		comp.ShowAnimation();
		}
	}
	
	/// <summary>
	/// Returns the first inactive pooled item of the type; otherwise instantiates the matching
	/// prefab and sets its end point and control points once, at creation.
	/// </summary>
	Item3DFly GetShowPrefab(TiaoZiType tiaoZiType)
	{
		GameObject go = null;
		// Any other TiaoZiType leaves go null, so null is returned and ShowOne shows nothing.
		switch(tiaoZiType)
		{
		case TiaoZiType.jinBi: 
			for(int i = 0;i<jinBiList.Count;i++)
			{
				if(!jinBiList[i].gameObject.activeSelf)
				{
					return jinBiList[i];
				}
			}
			go = Instantiate(jinBi) as GameObject;
			break;
		case TiaoZiType.yinBi:
			for(int i = 0;i<yinBiList.Count;i++)
			{
				if(!yinBiList[i].gameObject.activeSelf)
				{
					return yinBiList[i];
				}
			}
			
			go = Instantiate(yinBi) as GameObject;
			break; 
		}
			
			if(go != null){
				//生成一个新的对象，并添加到对象池中
				Item3DFly item3DFly = go.GetComponent<Item3DFly>();
				// The shared P2 and P3 arrays are passed by reference, so later changes to them
				// reach every item.
				item3DFly.SetFlyEndPoint(flyStarEndPoint.localPosition);
				item3DFly.SetBezierP2(P2);
				item3DFly.SetBezierP3(P3);
				
				switch(tiaoZiType)
				{
				case TiaoZiType.jinBi: 
				 
					jinBiList.Add(item3DFly);
					break;
				case TiaoZiType.yinBi:
				 
					yinBiList.Add(item3DFly);
					break; 
				}
				
				return item3DFly;
			}
			else
			{
				return null;
			}
	}
}
