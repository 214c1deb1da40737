using UnityEngine;

/// <summary>
/// Snail ride: the hero rides the snail vehicle for the model's time (at least 1 s, the last second
/// blinking), is not hurt and rolls over the holes.
/// </summary>
public class WoNiuSkill : GameBaseSkill
{
    private HeroController heroController;

    public override void Release()
    {
        // Taken again while riding it only renews the time.
        if (persistLife)
            return;
        heroController = PlayerSession.getInstance().heroController;
        heroController.setWoNiuStatus(true);
        heroController.StartZaiJuSkill(persistTime);
        PlayerSession.getInstance().heroMoveController.GetHeroAnimator().RideStart();
        PlayerSession.getInstance().mapController.ChangeTilesCollider(false);
        GamePlayPanelController.getInstance().ShowDialogueText((int)DialogueEnum.WoNiuDialogue);
        PlaySkillAudio(false);
    }

    public override void EndPersistLife()
    {
        heroController.StopZaiJuSkill();
        heroController.setWoNiuStatus(false);
        PlayerSession.getInstance().heroMoveController.GetHeroAnimator().RideStop();
        PlayerSession.getInstance().mapController.ChangeTilesCollider(true);
    }
}
