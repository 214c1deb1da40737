/*
 * Adds one point to the current risk level when the hero passes this obstacle trigger, but only
 * when the obstacle's pass type suits the level: Jump for Obstruct_Up and Down for Obstruct_Down.
 */
using UnityEngine;

public class RiskLevelObstructTrigger : MonoBehaviour {

	public ObstructPassType passType = ObstructPassType.Jump;

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag(HeroController.HERO) || other.CompareTag (HeroController.WIDICHONGCI)) {
			RiskLevelCount();
		}
	}
	
	
	private void RiskLevelCount()
	{
		RiskLevelType type = RiskLevelController.GetInstance ().nowRiskLevelType;

		if ((type == RiskLevelType.Obstruct_Up && passType == ObstructPassType.Jump) || (type == RiskLevelType.Obstruct_Down && passType == ObstructPassType.Down)) {
			RiskLevelController.GetInstance().AddValueCount(1);
		}
	}

}
