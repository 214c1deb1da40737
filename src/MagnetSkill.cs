using UnityEngine;

/// <summary>
/// Vacuum magnet: while it lasts GoldCoinRoot pulls the coins ahead to the hero (magentSkillStatus)
/// and the hero holds the vacuum (XiChengQi). Lasts the model's time scaled by the hero's MagentTime,
/// as the HUD bar does.
/// </summary>
public class MagnetSkill : GameBaseSkill
{
    public override void Release()
    {
        persistTime = information.getLeftTime() *
            PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId).MagentTime;
        PlayerSession.getInstance().heroController.setMagnetSkill(true);
        PlayerSession.getInstance().heroController.setXiChengQi(true);
        PlayEffect(information.getEffectParent(), information.getPositionSkill(), Quaternion.identity);
        PlaySkillAudio(false);
    }

    public override void EndPersistLife()
    {
        PlayerSession.getInstance().heroController.setMagnetSkill(false);
        PlayerSession.getInstance().heroController.setXiChengQi(false);
    }
}
