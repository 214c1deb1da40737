using UnityEngine;

/// <summary>
/// The trigger across the start of a track piece (the piece's art carried it). When the hero
/// enters the piece, the piece's speed applies, a boss piece starts its fight, and in an
/// unfinished activity the next piece is laid, or the finished activity ends.
/// </summary>
public class MapTileTrigger : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (!other.CompareTag(HeroController.HERO) && !other.CompareTag(HeroController.WIDICHONGCI))
        {
            return;
        }
        MapTile tile = GetComponent<MapTile>();
        HeroController hero = PlayerSession.getInstance().heroController;
        PlayerSession.getInstance().heroMoveController.setMoveSpeed(tile.getHeroSpeed());
        if (tile.getBossWar() == BossWarEnum.BossWar)
        {
            hero.bossId = tile.getBossWarId();
            hero.setBossModel(ConfigContext.GetInstance().GetBossById(hero.bossId));
            hero.SendMessage(HeroControllerEnum.TriggerBoss.ToString(), transform.position);
        }
        // The piece the run starts on is not entered: the first piece that is passes it on (MapController
        // then puts away the oldest piece, the one behind the hero).
        if (PlayerSession.getInstance().NowActivityId != 0 && !PlayerSession.getInstance().IsFinishActivity
            && tile != PlayerSession.getInstance().mapController.tileList[0])
        {
            if (ActivityController.GetInstance().GetFinishInfo())
            {
                ActivityController.GetInstance().EndActivity();
            }
            else
            {
                PlayerSession.getInstance().mapController.SendMessage(MapControllerEnum.UpdateTile.ToString(), RoadDirectionTypeEnum.Default);
            }
        }
    }
}
