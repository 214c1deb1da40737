using UnityEngine;

/// <summary>
/// Shield: HeroController.OnHeroWithHurt spends it on the next hit (and then stops this skill's
/// effect). Lasts the model's time scaled by the hero's ShieldTime, as the HUD bar does.
/// </summary>
public class ShieldSkill : GameBaseSkill
{
    public override void Release()
    {
        persistTime = information.getLeftTime() *
            PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId).ShieldTime;
        PlayerSession.getInstance().heroController.setShieldSkill(true);
        PlayEffect(information.getEffectParent(), information.getPositionSkill(), Quaternion.identity);
        PlaySkillAudio(false);
    }

    public override void EndPersistLife()
    {
        PlayerSession.getInstance().heroController.setShieldSkill(false);
    }
}
