/*
 * Road pickup that, when touched by a collider tagged HERO or WIDICHONGCI, launches one missile
 * from each side of the launcher, each with its fly sound, and then deactivates itself.
 */
using UnityEngine;

public class DaoDanOnRoad : ItemSpawn {

	public AudioClip missileFlyAudioClip;
	
	public override void MyOnEnableAction ()
	{
		base.MyOnEnableAction ();
		setMyActive(true);
	}
	
	void OnTriggerEnter(Collider other){
		
		if(other.CompareTag(HeroController.HERO) || other.CompareTag(HeroController.WIDICHONGCI)){
			
		DaoDanShotingController.GetInstance().ShowDaoDan(true); 
		
		if(missileFlyAudioClip != null)
			MusicManager.GetInstance().PlayMyAudioAtPoint(missileFlyAudioClip);
		
			DaoDanShotingController.GetInstance().ShowDaoDan(false); 
			
			if(missileFlyAudioClip != null)
				MusicManager.GetInstance().PlayMyAudioAtPoint(missileFlyAudioClip);
			
			setMyActive(false);
		}
	}
}
