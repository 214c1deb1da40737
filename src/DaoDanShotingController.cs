/*
 * Launcher singleton that keeps a pool of missiles for each side. ShowDaoDan starts a coroutine
 * that takes an idle missile or makes a new one, shows it on the launcher model and lifts it. It
 * then hands the missile to DaoDanFly.ShowAnimation for the curved flight. The missile deactivates
 * itself on landing, which returns it to the pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
///	导弹发射器
/// </summary>
public class DaoDanShotingController : MonoBehaviour {

	public Transform[] leftP2;
	public Transform[] leftP3;
	public Transform[] rightP2;
	public Transform[] rightP3;
	
	public Transform flyStarEndPoint;
	
	public float delyTime = 0.2f;
	
	public GameObject daoDanFlyPrefab;
	
	/// <summary>
	/// 发射器展示出导弹模型的位置，目前位置在右
	/// </summary>
	public Transform daoDanFaSheQi;
	
	//存储对象池的列表
	public List<DaoDanFly> daoDanFly_Left_List = new List<DaoDanFly>();
	public List<DaoDanFly> daoDanFly_Right_List = new List<DaoDanFly>();
	
	private static DaoDanShotingController instance = null;
	
	void Awake(){
		
		// The last Awake wins; GetInstance returns null before any Awake has run.
		instance = this;
	}
	
	public static DaoDanShotingController GetInstance(){
		
		return instance;
	}
	
	public void ShowDaoDan(bool isLeft){
		
		StartCoroutine("ShowOne",isLeft);
	}
	
	IEnumerator ShowOne(bool isLeft){
		
		yield return null;
		
		DaoDanFly comp = GetShowPrefab(isLeft);
		// Setting parent keeps the world position; the local offset below then places the missile
		// on the launcher, mirrored in x by side.
		comp.gameObject.transform.parent = daoDanFaSheQi;
		comp.gameObject.transform.localScale = Vector3.one;			
		comp.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(270,0,0));
		
	if(isLeft){
		
		comp.gameObject.transform.localPosition = new Vector3(-0.079f,0.27f,-0.093f);
	}
	else{
		
		comp.gameObject.transform.localPosition = new Vector3(0.079f,0.27f,-0.093f);
	}
		
		
		if(comp != null){

			comp.gameObject.SetActive(true);
		
			yield return new WaitForSeconds(delyTime);
		
			// Reparenting keeps the world position, so the lift below starts from where the
			// missile sat on the launcher.
			comp.gameObject.transform.parent = transform;
			comp.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(270,0,0));
			
			float time = 0;
			float spentTime = 0.5f;
			float targetHeight = comp.gameObject.transform.localPosition.y + 0.8f;
			// The lift ends after 25 frames (0.5/0.02) or once within 0.1 of the target height.
			// Because it lerps from the current y with a growing fraction, the gap closes faster
			// each frame.
			while(time < spentTime){
				
				//设置发射出0.8的高度
				comp.gameObject.transform.localPosition = new Vector3(comp.gameObject.transform.localPosition.x,Mathf.Lerp(comp.gameObject.transform.localPosition.y,targetHeight,time/spentTime)
				,comp.gameObject.transform.localPosition.z); 
				
				time +=0.02f;
				
				if(Vector3.Distance(new Vector3(0,comp.gameObject.transform.localPosition.y,0),new Vector3(0,targetHeight,0)) < 0.1){
					
					break;
					}
				
				yield return null;
			}
			
			// The flight starts at double scale.
			comp.gameObject.transform.localScale = Vector3.one * 2;	
			comp.ShowAnimation();
		}
	}
	
	void StartFly(DaoDanFly comp){
			
		
	}
	
	

	/// <summary>
	/// Returns the first inactive missile on the requested side. Only when none is idle does it
	/// instantiate one, set its end point and that side's control points, and add it to the pool,
	/// so reused missiles keep the setup they got when made.
	/// </summary>
	DaoDanFly GetShowPrefab(bool isLeft)
	{
		
		if(isLeft){
			for(int i = 0;i<daoDanFly_Left_List.Count;i++)
			{
				if(!daoDanFly_Left_List[i].gameObject.activeSelf)
				{
					return daoDanFly_Left_List[i];
				}
			}
		}
		
		else{
			for(int i = 0;i<daoDanFly_Right_List.Count;i++)
			{
				if(!daoDanFly_Right_List[i].gameObject.activeSelf)
				{
					return daoDanFly_Right_List[i];
				}
			}
		}
		
		GameObject go = Instantiate(daoDanFlyPrefab) as GameObject;
		
		//生成一个新的对象，并添加到对象池中
		DaoDanFly daoDanFly = go.GetComponent<DaoDanFly>();
		daoDanFly.SetFlyEndPoint(flyStarEndPoint.localPosition);
		
		if(isLeft){
			
			daoDanFly.SetBezierP2(leftP2);
			daoDanFly.SetBezierP3(leftP3);
			
			daoDanFly_Left_List.Add(daoDanFly);
		}
		else{
			
			daoDanFly.SetBezierP2(rightP2);
			daoDanFly.SetBezierP3(rightP3);
			
			daoDanFly_Right_List.Add(daoDanFly);
		}
		
		return daoDanFly;
	}
}
