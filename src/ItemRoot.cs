/*
 * Plays the eating effect and hides the item on hero contact, except for clockwork-tagged items.
 */
using UnityEngine;

public class ItemRoot : ItemSpawn
{

	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.CompareTag(HeroController.HERO) && !this.gameObject.CompareTag(HeroController.CLOCKWORK))
		{
			PlayEatingEffect();
			gameObject.SetActive(false);
		}
	}
	
}
