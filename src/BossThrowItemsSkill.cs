/*
 * Runs the boss's item-throwing attack as a finite run of waves, consumed one at a time from the
 * front of the difficulty list. Release caches the list, owner and animator, switches to boss
 * music, plays a boss voice clip and restarts StartSkill. For each wave, StartSkill first rebuilds
 * the three lane positions from the hero's heading with InitPosition. It then launches one Wait
 * coroutine per thrown item, which reads those positions and turns the item to the same heading.
 * Once the list is empty it waits, spawns items at this transform's position and, unless already
 * there, moves the hero controller into the second boss level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossThrowItemsSkill : GameBaseSkill
{

    /// <summary>
    /// Waves are removed from the front as they are thrown, so this list shrinks to empty and its
    /// count ends the loop in StartSkill.
    /// </summary>
    private List<BossDiffcultModel> bossDiffcultModelList;
    /// <summary>
    /// Maps lane index 0 to 2 to the world position that InitPosition computed for the current
    /// wave.
    /// </summary>
    private Dictionary<int, Vector3> _skillPosDic;
    private Transform mTransform;
    private Animator bossAnimator;
    private int isReleaseSkill;
    private int isHappy;
    private Transform bossObject;

    /// <summary>
    /// Distance ahead of this transform for the Right, Back and Left headings; the Forward heading
    /// uses the z of 26 in the skillPos vectors instead.
    /// </summary>
    private float stepDis = 32.0f;
    /// <summary>
    /// Forward-heading offsets for lanes 0, 1 and 2, relative to this transform.
    /// </summary>
    private Vector3 skillPos0_ = new Vector3(-1.65f, 0.0f, 26.0f);
    private Vector3 skillPos1_ = new Vector3(0.0f, 0.0f, 26.0f);
    private Vector3 skillPos2_ = new Vector3(1.65f, 0.0f, 26.0f);

    private void Awake ()
    {
        mTransform = this.transform;
        _skillPosDic = new Dictionary<int, Vector3>();
    }

    public override void Release ()
    {
        // The list is fetched again only when null or empty, so a second Release while waves
        // remain carries on with the remaining waves.
        if (bossDiffcultModelList == null || bossDiffcultModelList.Count == 0)
        {
            bossDiffcultModelList = information.getBossDiffcultModelList();
        }
        if (bossObject == null)
        {
            bossObject = information.getOwner();
        }
        bossAnimator = bossObject.gameObject.GetComponentInChildren<Animator>();
        isReleaseSkill = Animator.StringToHash("isReleaseSkill");
        isHappy = Animator.StringToHash("isHappy");
        MusicManager.GetInstance().ChangeBGMusic(BGMType.BossWarBGM);
        HeroModel bossModel = ConfigContext.GetInstance().GetHeroByID(information.getBossId());
        MusicManager.GetInstance().PlayUIAudio(bossModel.getRandomAudioId2());
        // Stops any StartSkill begun by an earlier Release, so only one loop consumes the list.
        StopCoroutine("StartSkill");
        StartCoroutine("StartSkill");
    }

    private IEnumerator StartSkill ()
    {
		if (information == null) {
						yield break;
				}
        float spaceTime = 0.0f;
        int flag = 0;
        HeroModel bossModel = ConfigContext.GetInstance().GetHeroByID(information.getBossId());
        while (bossDiffcultModelList.Count > 0)
        {
              // While the hero is dead the loop waits frame by frame without removing a wave.
              if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
              {
                     yield return null;
              }
              else if(GamePlay.main.gameStatus != GameStatusEnum.Pause)
              {
                // The front wave is read, its lanes placed and its items launched, then it is
                // removed before the delay, so each wave read here is thrown once.
                List<BossThrowItemModel> bossThrowItemModel = bossDiffcultModelList[0].getRondomItemList();
                spaceTime = bossDiffcultModelList[0].getTime();
                InitPosition();
                for (int i = 0; i < bossThrowItemModel.Count; i++)
                {
                  StartCoroutine(Wait(bossThrowItemModel[i]));
                }
                bossDiffcultModelList.RemoveAt(0);
                yield return new WaitForSeconds(spaceTime);

				// The voice plays after the wave whose counter is a nonzero multiple of 5 (the
				// sixth, eleventh and so on) if that wave's delay is at least 1 second; this
				// counter never wraps.
				if (flag % 5 == 0 && flag != 0 && spaceTime >= 1.0f)
				{
					MusicManager.GetInstance().PlayBossWarBossVoice(PlayerSession.getInstance().selectHeroId);
				}
				flag++;
              } else {
                // Paused: waits the last wave's delay without consuming a wave; before the first
                // wave that delay is 0.
                yield return new WaitForSeconds(spaceTime);
              }
        }

        // After the last wave: 2 seconds, then CreateBossWarFaSheQiItems at this transform's
        // position, then 2 more seconds before the level 2 switch, which is skipped when
        // isNowBossLevel2 is already set.
        yield return new WaitForSeconds(2.0f);
        PlayerSession.getInstance().itemController.CreateBossWarFaSheQiItems(mTransform.position);

        yield return new WaitForSeconds(2.0f);
        if (!PlayerSession.getInstance().heroController.isNowBossLevel2)
        {
			PlayerSession.getInstance().heroController.BossWarLevel2 ();
        }
    }

    private void CreateBossWarPrize ()
    {
        PlayerSession.getInstance().itemController.CreateBossPrizeItems(mTransform.position);
    }

    /// <summary>
    /// Chooses the skill or happy animation at even odds: Random.Range(0, 100) gives 0 to 99, and
    /// 50 to 99 is half of them. It then spawns the item in its lane, facing the hero's heading; an
    /// item id of 0 spawns nothing.
    /// </summary>
    private IEnumerator Wait(BossThrowItemModel bossThrowItemModel)
    {
        Vector3 position = GetItemPosition(bossThrowItemModel.getPosition());
        Vector3 rotate =  GetItemRotate();
        if (bossThrowItemModel.getItemId() != 0)
        {
            int index = UnityEngine.Random.Range(0, 100);
            if (index >= 50)
            {
                PlayBossSkillAnimation();
            }
            else
            {
                PlayBossHappyAnimation();
            }

            ItemModel itemModel = ConfigContext.GetInstance().GetItemById(bossThrowItemModel.getItemId());
            itemModel.setPosition(position);
            itemModel.setRotation(Quaternion.Euler(rotate));
            // Passes false as the second argument, where BossLightingSkill passes true for its
            // GetDaoDanList items.
            PlayerSession.getInstance().itemController.CreateItemByBoss(itemModel, false);
        }
        yield return new WaitForSeconds(0.5f);
    }

    /// <summary>
    /// Each animation bool is set, then cleared 0.2 seconds later through Invoke.
    /// </summary>
    private void PlayBossSkillAnimation ()
    {
        bossAnimator.SetBool(isReleaseSkill, true);
        Invoke("PlayBossSkillAnimationOver", 0.2f);
    }

    private void PlayBossSkillAnimationOver ()
    {
        bossAnimator.SetBool(isReleaseSkill, false);
    }

    private void PlayBossHappyAnimation ()
    {
        bossAnimator.SetBool(isHappy, true);
        Invoke("PlayBossHappyAnimationOver", 0.2f);
    }

    private void PlayBossHappyAnimationOver ()
    {
        bossAnimator.SetBool(isHappy, false);
    }

    private Vector3 GetItemRotate ()
    {
        Vector3 rotate;
        switch (PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
        {
            case HeroWorldDirection.Forward:
                rotate = Vector3.zero;
                break;
            case HeroWorldDirection.Right:
                rotate = new Vector3 (0.0f, 90.0f, 0.0f);
                break;
            case HeroWorldDirection.Back:
                rotate = new Vector3 (0.0f, 180.0f, 0.0f);
                break;
            case HeroWorldDirection.Left:
                rotate = new Vector3 (0.0f, -90.0f, 0.0f);
                break;
            default:
                rotate = Vector3.zero;
                break;
        }
        return rotate;
    }

    /// <summary>
    /// Reads the lane position built by InitPosition; keys 0 to 2 must be present, so InitPosition
    /// has to run first in each wave. An unknown lane is logged and returns the world origin.
    /// </summary>
    private Vector3 GetItemPosition (int pos)
    {
        Vector3 tempPosition = Vector3.zero;
        switch (pos)
        {
            case 0:
                tempPosition = _skillPosDic[0];
                break;
            case 1:
                tempPosition = _skillPosDic[1];
                break;
            case 2:
                tempPosition = _skillPosDic[2];
                break;
            default:
                Debug.Log("error item position in bossDiffcultConfig!");
                break;
        }
        return tempPosition;
    }

    /// <summary>
    /// Rebuilds the three lanes from this transform's current position, turned to the hero's
    /// heading, with y forced to 0. For Forward, e.g. transform (4, 2, 50) gives (2.35, 0, 76), (0,
    /// 0, 76) and (5.65, 0, 76), because the middle lane's x is also set to 0. The other headings
    /// put the lanes stepDis ahead along the heading, 1.65 to either side, with lane 0 on the
    /// heading's left.
    /// </summary>
    private void InitPosition ()
    {
        _skillPosDic.Clear();
        Vector3 pos = mTransform.position;
        switch (PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
        {
            case HeroWorldDirection.Forward:
                Vector3 pos0 = pos + skillPos0_;
                pos0.y = 0.0f;
                _skillPosDic.Add(0, pos0);
                Vector3 pos1 = pos + skillPos1_;
                pos1.y = 0.0f;
                pos1.x = 0.0f;
                _skillPosDic.Add(1, pos1);
                Vector3 pos2 = pos + skillPos2_;
                pos2.y = 0.0f;
                _skillPosDic.Add(2, pos2);
                break;
            case HeroWorldDirection.Right:
                pos0 = pos + new Vector3(stepDis, 0.0f, 1.65f);
                pos0.y = 0.0f;
                _skillPosDic.Add(0, pos0);
                pos1 = pos + new Vector3(stepDis, 0.0f, 0.0f);
                pos1.y = 0.0f;
                _skillPosDic.Add(1, pos1);
                pos2 = pos + new Vector3(stepDis, 0.0f, -1.65f);
                pos2.y = 0.0f;
                _skillPosDic.Add(2, pos2);
                break;
            case HeroWorldDirection.Back:
                pos0 = pos + new Vector3(1.65f, 0.0f, -stepDis);
                pos0.y = 0.0f;
                _skillPosDic.Add(0, pos0);
                pos1 = pos + new Vector3(0.0f, 0.0f, -stepDis);
                pos1.y = 0.0f;
                _skillPosDic.Add(1, pos1);
                pos2 = pos + new Vector3(-1.65f, 0.0f, -stepDis);
                pos2.y = 0.0f;
                _skillPosDic.Add(2, pos2);
                break;
            case HeroWorldDirection.Left:
                pos0 = pos + new Vector3(-stepDis, 0.0f, -1.65f);
                pos0.y = 0.0f;
                _skillPosDic.Add(0, pos0);
                pos1 = pos + new Vector3(-stepDis, 0.0f, 0.0f);
                pos1.y = 0.0f;
                _skillPosDic.Add(1, pos1);
                pos2 = pos + new Vector3(-stepDis, 0.0f, 1.65f);
                pos2.y = 0.0f;
                _skillPosDic.Add(2, pos2);
                break;
            // Any other heading leaves the dictionary empty.
            default:
                break;
        }
    }
}
