using UnityEngine;

/// <summary>
/// Throw stone: nothing in the game reads a thrown stone, so it shows its effect and sound.
/// </summary>
public class ThrowStoneSkill : GameBaseSkill
{
    public override void Release()
    {
        PlayEffect(information.getEffectParent(), information.getPositionSkill(), Quaternion.identity);
        PlaySkillAudio(false);
    }
}
