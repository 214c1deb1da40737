using UnityEngine;

/// <summary>
/// Four-leaf clover: hits from obstacles are ignored (invincibleSkillStatus) for the model's time.
/// </summary>
public class InvincibleSkill : GameBaseSkill
{
    public override void Release()
    {
        PlayerSession.getInstance().heroController.setInvincibleSkill(true);
        PlayEffect(information.getEffectParent(), information.getPositionSkill(), Quaternion.identity);
        PlaySkillAudio(false);
    }

    public override void EndPersistLife()
    {
        PlayerSession.getInstance().heroController.setInvincibleSkill(false);
    }
}
