/*
 * Flies a pooled missile along a cubic Bezier curve to its end point, growing it in the second
 * half of the flight. The curve starts at its current spot and passes through a randomly chosen
 * control point from each array. When the flight ends it plays the boom, deactivates so the pool
 * can reuse it, and takes one point off the boss HP. A follower object is detached to trail it
 * during the flight and reattached afterward.
 */
using UnityEngine;
using System.Collections;

public class DaoDanFly : MonoBehaviour {

	private Transform selfTransform;
	
	public AudioClip missileBoom;
	
	public Vector3 flyEndPoint;
	public Transform[] bezierP2;
	public Transform[] bezierP3;
		
	public int maxBezierCount = 20;
	public float A1=5;
	
	public MissileFollowPro missileFollowPro;
	
	public GameObject boomEffect;
	
	public float maxSize = 4;
	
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
		missileFollowPro.gameObject.transform.parent = transform.parent;
		missileFollowPro.StartFollow(true);
		
		int index = Random.Range(0,bezierP2.Length);
		int index2 = Random.Range(0,bezierP3.Length);
		
		Bezier myBezier = new Bezier(transform.localPosition,bezierP2[index].localPosition,bezierP3[index2].localPosition,flyEndPoint);
		for(int i =0;i<maxBezierCount;i++){
			
			// The curve parameter is i²·A1/maxBezierCount²; with the defaults 20 and 5 that is
			// i²/80, so i=4 gives 0.2 and i=9 gives just over 1.
			transform.localPosition = myBezier.GetPointAtTime(i*(i*(A1/maxBezierCount) /maxBezierCount));
			
			if(i > maxBezierCount /2)
			{
				// Scale is maxSize/maxBezierCount·i, so with the defaults i=11 gives 2.2 on each
				// axis.
				transform.localScale = new Vector3(maxSize /maxBezierCount *i,maxSize /maxBezierCount * i,maxSize /maxBezierCount * i);
			}
			
			if(Vector3.Distance(transform.localPosition,flyEndPoint) < 0.5f){
				break;
			}
			yield return null;
		}
		
		BossOverAnimation.GetInstance().PlayBoomEffect();
		
		CancelInvoke("DispearComplete");
		// DispearComplete runs 0.4 s after the boom effect.
		Invoke("DispearComplete",0.4f);
	}
	
	void DispearComplete(){
		
		missileFollowPro.StartFollow(false);
		missileFollowPro.gameObject.transform.parent = transform;
		missileFollowPro.gameObject.transform.localPosition = new Vector3(0,0,-0.1f);
		missileFollowPro.gameObject.transform.localRotation = Quaternion.identity;
		gameObject.SetActive(false);
		
		if(missileBoom != null)
			MusicManager.GetInstance().PlayMyAudioAtPoint(missileBoom);
		else
			Debug.Log("missileBoomAudioClip is null");
		
		if(PlayerSession.getInstance().BossHp > 0)
		{
			// HP is only lowered while it is above zero, so this path never takes it negative.
			PlayerSession.getInstance().BossHp --;
						
			GamePlayPanelController.getInstance().ChangeBossNowHp();
			
			if(PlayerSession.getInstance().BossHp <= 0&& PlayerSession.getInstance().NowBossLightingSkill != null && !PlayerSession.getInstance().NowBossLightingSkill.isFinish)
			PlayerSession.getInstance().NowBossLightingSkill.LightingSkillOver();
			
		}
	}
}
