/*
 * Moves a pooled coin model along a cubic Bezier curve to the end point, then deactivates it so
 * the pool can reuse it. The curve starts at its current local position and passes through one
 * random control point from each array.
 */
using UnityEngine;
using System.Collections;

public class Item3DFly : MonoBehaviour {

	private Transform selfTransform;
	
	public Vector3 flyEndPoint;
	public Transform[] bezierP2;
	public Transform[] bezierP3;
		
	public int maxBezierCount = 20;
	public float A1=5;
	
	public void SetFlyEndPoint(Vector3 flyPoint){
		
		flyEndPoint = flyPoint;
	}
	
	public void SetBezierP2(Transform[] p2){
		bezierP2 = p2;
	}
	
	public void SetBezierP3(Transform[] p3){
		bezierP3 = p3;
	}
	
	public void ShowAnimation()
	{
		StopCoroutine("Move");
		StartCoroutine("Move");
	}
	
	IEnumerator Move(){
		
		int index = Random.Range(0,bezierP2.Length);
		int index2 = Random.Range(0,bezierP3.Length);
		
		Bezier myBezier = new Bezier(transform.localPosition,bezierP2[index].localPosition,bezierP3[index2].localPosition,flyEndPoint);
		for(int i =0;i<maxBezierCount;i++){
			
			// The parameter is i/maxBezierCount, so with 20 steps it runs 0, 0.05 … 0.95, one step
			// per frame; the curve's end point itself is never set.
			transform.localPosition = myBezier.GetPointAtTime(i*(1.0f/maxBezierCount));
			
			yield return null;
		}
		
		DispearComplete();
	}
	
	void DispearComplete(){
		gameObject.SetActive(false);
	}
}
