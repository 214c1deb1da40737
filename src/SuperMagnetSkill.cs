using UnityEngine;

/// <summary>
/// Super magnet given by the super revive: coins are pulled in (superMagnetSkillStatus) for the
/// model's time.
/// </summary>
public class SuperMagnetSkill : GameBaseSkill
{
    public override void Release()
    {
        PlayerSession.getInstance().heroController.setSuperMagnetSkill(true);
        PlayEffect(information.getEffectParent(), information.getPositionSkill(), Quaternion.identity);
    }

    public override void EndPersistLife()
    {
        PlayerSession.getInstance().heroController.setSuperMagnetSkill(false);
    }
}
