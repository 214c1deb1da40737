using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Wing (flying craft): the hero jumps with the wing's launch speed, glides level at flyHeight over
/// the track, where the wing coins of the tiles ahead are set out, for the model's time, then drops;
/// HeroMoveController ends wingSkillStatus on landing.
/// </summary>
public class WingSkill : GameBaseSkill
{
    // Height of the wing coins (MapTile.CreateWingItem).
    public float flyHeight = 11f;
    private HeroController heroController;
    private HeroMoveController heroMoveController;

    public override void Release()
    {
        heroController = PlayerSession.getInstance().heroController;
        heroMoveController = PlayerSession.getInstance().heroMoveController;
        heroController.setWingSkill(true);
        // Start of the flight, the HUD's wing bar measures from here.
        PlayerSession.getInstance().itemController.heroByWingPoint = heroController.transform.position;
        if (ConfigContext.GetInstance().GetWingItemList() != null)
        {
            List<MapTile> tiles = PlayerSession.getInstance().mapController.tileList;
            for (int i = 1; i < tiles.Count; i++)
            {
                tiles[i].CreateWingItem();
            }
        }
        heroMoveController.GetHeroAnimator().FeixingQiStartMove();
        PlayEffect(information.getEffectParent(), information.getPositionSkill(), Quaternion.identity);
        PlaySkillAudio(false);
        // playJump launches at 40 while the wing is on; in the air the lift is given directly.
        heroMoveController.playJump();
        if (!heroMoveController.GetIsJump())
        {
            heroMoveController.setVerticalSpeed(40f);
        }
        StopCoroutine("Fly");
        StartCoroutine("Fly");
    }

    private IEnumerator Fly()
    {
        while (heroController.transform.position.y < flyHeight)
        {
            yield return null;
        }
        heroMoveController.isFeiXingQiSkill = true;
    }

    public override void EndPersistLife()
    {
        StopCoroutine("Fly");
        heroMoveController.isFeiXingQiSkill = false;
        heroMoveController.GetHeroAnimator().FeixingQiEndMove();
        // Without a jump under way the landing check does not end the wing, so it ends here.
        if (!heroMoveController.GetIsJump())
        {
            heroController.setWingSkill(false);
        }
    }
}
