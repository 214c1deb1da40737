/*
 * Heals the hero through AddHp, plays the skill's effect and audio at the skill position, and
 * shows dialogue text 32004.
 */
using UnityEngine;

public class CakeSkill : GameBaseSkill
{
	HeroController heroController;
	public override void Release ()
	{
		heroController = PlayerSession.getInstance().heroController;
		heroController.AddHp ();
		PlayEffect(information.getEffectParent(), information.getPositionSkill(), Quaternion.identity);
		PlayAudio(int.Parse(information.getAudio()), false);
        GamePlayPanelController.getInstance().ShowDialogueText(32004);
	}
}
