using UnityEngine;

/// <summary>
/// Remote attack: in the boss fight's second stage the launcher fires a missile from each side at
/// the boss (each hit takes one boss HP, see DaoDanFly).
/// </summary>
public class RemoteAttackSkill : GameBaseSkill
{
    public override void Release()
    {
        PlayEffect(information.getEffectParent(), information.getPositionSkill(), Quaternion.identity);
        PlaySkillAudio(false);
        if (PlayerSession.getInstance().heroController.isNowBossLevel2 && DaoDanShotingController.GetInstance() != null)
        {
            DaoDanShotingController.GetInstance().ShowDaoDan(true);
            DaoDanShotingController.GetInstance().ShowDaoDan(false);
        }
    }
}
