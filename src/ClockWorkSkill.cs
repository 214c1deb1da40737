/*
 * Speed-boost skill: Release shows the cooldown, effect and sound, and the persist-life hooks
 * raise, then restore, the hero's run speed and animation rate.
 */
using UnityEngine;

public class ClockWorkSkill : GameBaseSkill
{
    private HeroController heroController;
    private HeroMoveController heroMoveController;
    private GameObject uiRoot;
    private float speed;
    public override void Release ()
    {
        // Release does nothing while persistLife is true.
        if (persistLife)
            return;

        heroController = PlayerSession.getInstance().heroController;
        heroMoveController = PlayerSession.getInstance().heroMoveController;
        uiRoot = GameObject.Find("UI Root");
        NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.ShowCoolDown, information.getLeftTime());
        if(GamePlay.main.gamePerformance!= GamePerformanceEnum.Low)
        {
			PlayEffect(uiRoot.transform, information.getPositionSkill(), Quaternion.identity);
        }
        PlayAudio(int.Parse(information.getAudio()), false);
    }

    public override void StartPersistLife()
    {
        heroController.setClockWorkSkill(true);
        // The speed read here is what EndPersistLife restores, so Start must run before End; e.g.
        // speed 10 becomes 16 during the boost and returns to 10.
        speed = heroMoveController.getMoveSpeed();
        heroMoveController.GetHeroAnimator().RunQuickBegin();
        heroMoveController.setAnimatorSpeed(1.5f);
        heroMoveController.setMoveSpeed(speed + 6);
    }

    public override void EndPersistLife()
    {
		StopAudio();
        heroController.setClockWorkSkill(false);
        heroMoveController.GetHeroAnimator().RunQuickOverBegin();
        heroMoveController.setAnimatorSpeed(HeroMoveController.ANIMATORSPEED);
        heroMoveController.setMoveSpeed(speed);
    }
}
