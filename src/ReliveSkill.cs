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
        HeroMoveController move = PlayerSession.getInstance().heroMoveController;
        move.OnHeroRelive();
        // OnHeroRelive counts the hero on the middle lane: the road's centre line.
        Vector3 centre = move.getTragetPosition();
        Vector3 position = move.transform.position;
        HeroWorldDirection direction = move.getHeroWorldDirection();
        bool alongZ = direction == HeroWorldDirection.Forward || direction == HeroWorldDirection.Back;
        move.transform.position = alongZ ? new Vector3(centre.x, position.y, position.z) : new Vector3(position.x, position.y, centre.z);
        PlayEffect(information.getEffectParent(), information.getPositionSkill(), Quaternion.identity);
        PlaySkillAudio(false);
    }
}
