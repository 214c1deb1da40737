using UnityEngine;

/// <summary>
/// Paper airplane dash (also given on revive): while it lasts the hero is not hurt, the big
/// WUDICHONGCI collider sweeps up the items ahead, holes are solid, and hero and camera move up
/// close; at the end all of it is undone and the hero blinks for a moment of grace. Lasts the
/// model's time scaled by the hero's PaperAirPlaneTime.
/// </summary>
public class PaperAirplaneSkill : GameBaseSkill
{
    private HeroController heroController;

    public override void Release()
    {
        heroController = PlayerSession.getInstance().heroController;
        persistTime = information.getLeftTime() *
            PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId).PaperAirPlaneTime;
        PlayEffect(information.getEffectParent(), information.getPositionSkill(), Quaternion.identity);
        PlaySkillAudio(false);
        if (persistLife)
            return;
        heroController.setPaperAirplaneSkill(true);
        heroController.ChangeHeroPaperAirplaneCollider(true);
        heroController.PaperAirplaneMoveBack();
        CameraController.Instance.cameraPoint.PaperAirplaneCameraMoveBack();
        heroController.playJiaSuEffect(true);
        PlayerSession.getInstance().mapController.ChangeTilesCollider(false);
    }

    public override void EndPersistLife()
    {
        heroController.setPaperAirplaneSkill(false);
        heroController.ChangeHeroPaperAirplaneCollider(false);
        heroController.PaperAirplaneMoveForward();
        CameraController.Instance.cameraPoint.PaperAirplaneCameraMoveForward();
        heroController.playJiaSuEffect(false);
        PlayerSession.getInstance().mapController.ChangeTilesCollider(true);
        heroController.HeroFlicker();
    }
}
