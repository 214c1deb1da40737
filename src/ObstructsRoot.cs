/*
 * Handles an obstacle that the hero runs into. It plays the impact sound and hurts the hero by
 * one. If the shield, paper-airplane or woNiu skill is active, it also flies the obstacle away
 * with iTween and puts it back when the tween ends. The position is stored in oldPoisition on
 * entry, and OnFinish, named as the tween's completion callback, restores it. A Down obstacle
 * skips all of this while the hero status is DOWN.
 */
using UnityEngine;

public class ObstructsRoot : ItemSpawn
{
    Transform _transform;
    public ObstructPassType passType = ObstructPassType.Normal;
    Vector3 oldPoisition = Vector3.zero;
    public AudioTypeEnum audioType = AudioTypeEnum.Iron;

    void Awake()
    {
        _transform = transform;
    }

    void Start()
    {

    }



    void OnTriggerEnter(Collider other)
    {

        if (other.CompareTag(HeroController.HERO))
        {
            // World position saved for OnFinish to restore.
            oldPoisition = _transform.position;

            switch (passType)
            {
                case ObstructPassType.Normal:
                default:
                    PlayObstructsVoice();
                    PlayerSession.getInstance().heroController.OnHeroWithHurt(1);
                    if (GetSkillStute())
                    {
                        Vector3 pos = GetPosition();
                        // The obstacle travels to the computed point over 10 seconds, and then
                        // iTween calls OnFinish on this same object.
                        iTween.MoveTo(gameObject, iTween.Hash("position", pos, "oncomplete", "OnFinish", "time", 10f, "oncompletetarget", gameObject));
                    }
                    break;
                case ObstructPassType.Down:
                    // A Down obstacle is passed only in the DOWN status; any other status is
                    // handled the same way as Normal.
                    if (GamePlay.main.getHeroStarus() != HeroStatus.DOWN)
                    {
                        PlayObstructsVoice();
                        PlayerSession.getInstance().heroController.OnHeroWithHurt(1);
                        if (GetSkillStute())
                        {
                            Vector3 pos = GetPosition();
                            iTween.MoveTo(gameObject, iTween.Hash("position", pos, "oncomplete", "OnFinish", "time", 10f, "oncompletetarget", gameObject));
                        }
                    }
                    break;
            }

        }

    }

    void PlayObstructsVoice()
    {

        int id = (int)audioType;
        AudioClip clip = GameAssetPool.GetInstance().GetAudioClip(id);

        MusicManager.GetInstance().PlayAudio(clip);
    }

    void OnFinish()
    {
        gameObject.transform.position = oldPoisition;
    }

    bool GetSkillStute()
    {
        if (PlayerSession.getInstance().heroController.shieldSkillStatus == SkillStatus.SkillActive || PlayerSession.getInstance().heroController.paperAirplaneSkillStatus == SkillStatus.SkillActive || PlayerSession.getInstance().heroController.woNiuStatus == SkillStatus.SkillActive)
        {
            return true;
        }
        return false;
    }

    Vector3 GetPosition()
    {
        Vector3 pos = _transform.position;

        // With int arguments Random.Range excludes the upper bound, so rd runs from 0 to 9 and the
        // rd <= 5 side is taken six times in ten.
        int rd = Random.Range(0, 10);

        // The target lies ahead along the hero's world direction, 10 up and 30 to one side. From
        // (0,0,0) heading Forward with rd 3, the result is (-30,10,40). Forward moves 40 ahead
        // while the other directions move 80. Any other direction returns the current position
        // unchanged.
        switch (PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
        {
            case HeroWorldDirection.Forward:
                pos.z += 40f;
                pos.y += 10f;
                if (rd <= 5)
                {
                    pos.x -= 30f;
                }
                else
                {
                    pos.x += 30f;
                }
                break;
            case HeroWorldDirection.Right:
                pos.x += 80f;
                pos.y += 10f;
                if (rd <= 5)
                {
                    pos.z -= 30f;
                }
                else
                {
                    pos.z += 30f;
                }
                break;
            case HeroWorldDirection.Back:
                pos.z -= 80f;
                pos.y += 10f;
                if (rd <= 5)
                {
                    pos.x -= 30f;
                }
                else
                {
                    pos.x += 30f;
                }
                break;
            case HeroWorldDirection.Left:
                pos.x -= 80f;
                pos.y += 10f;
                if (rd <= 5)
                {
                    pos.z -= 30f;
                }
                else
                {
                    pos.z += 30f;
                }
                break;
            default:
                break;
        }
        return pos;
    }
}
