using UnityEngine;

/// <summary>
/// Revive: refills the hero's HP and puts the hero back in the middle lane ready to run; the
/// revive panels then set the hero Live and start the run after their countdown.
/// </summary>
public class ReliveSkill : GameBaseSkill
{
    public override void Release()
    {
        PlayerSession.getInstance().heroController.FullHp();
        PlayerSession.getInstance().heroMoveController.OnHeroRelive();
        PlayEffect(information.getEffectParent(), information.getPositionSkill(), Quaternion.identity);
        PlaySkillAudio(false);
    }
}
