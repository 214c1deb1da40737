using UnityEngine;

/// <summary>
/// Released for every coin picked up (GoldCoinRoot): adds GoldCoinStep to the run's gold (2 while
/// DoubleGoldCoinSkill is on), with the pickup effect where the coin was and its sound.
/// </summary>
public class GetGoldCoinSkill : GameBaseSkill
{
    public override void Release()
    {
        PlayerSession.getInstance().setGoldCoins(PlayerSession.getInstance().GoldCoinStep);
        PlayEffect(null, information.getPositionSkill(), Quaternion.identity);
        PlaySkillAudio(false);
    }
}
