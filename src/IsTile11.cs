/*
 * Sets the session's IsTile11 flag when a hero-tagged collider enters this trigger.
 */
using UnityEngine;

public class IsTile11 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag(HeroController.HERO))
		{
			PlayerSession.getInstance().IsTile11 = true;
		}
	}
}
