/*
 * Road launcher that starts the second boss stage. The first hero contact, by enter or stay,
 * latches isTrigger, plays the pickup effect and schedules IntoLevel2 0.2 s later.
 */
using UnityEngine;

/// <summary>
///	路面发射器，用于开始二阶段boss战
/// </summary>
public class FaSheQiOnRoad : ItemSpawn {
	
	private bool isTrigger = false;
	
	public override void MyOnEnableAction ()
	{
		base.MyOnEnableAction ();
		
		// Reset here so a reused instance can fire again.
		isTrigger = false;
		
		setMyActive(true);
	}
	
	void OnTriggerEnter(Collider other){
		
		if(isTrigger)
		return;
		
		if(other.CompareTag(HeroController.HERO) || other.CompareTag(HeroController.WIDICHONGCI)){
			
			PlayEatingEffect();
			
			isTrigger = true;
			
			CancelInvoke("IntoLevel2");
			Invoke("IntoLevel2",0.2f);
		}
	}
	
	void IntoLevel2()
	{
		// Skips the switch when level 2 is already on.
		if(!PlayerSession.getInstance().heroController.isNowBossLevel2)
		PlayerSession.getInstance().heroController.BossWarLevel2();
		
		setMyActive(false);
	}
	
	void OnTriggerStay(Collider other){
		
		if(isTrigger)
		return;
		
		if(other.CompareTag(HeroController.HERO) || other.CompareTag(HeroController.WIDICHONGCI)){
			
			PlayEatingEffect();
			
			isTrigger = true;
			
			CancelInvoke("IntoLevel2");
			Invoke("IntoLevel2",0.2f);
		}
	}
}
