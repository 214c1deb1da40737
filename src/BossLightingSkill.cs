/*
 * Runs the boss's lightning attack as a repeating cycle of waves for as long as the session's boss
 * HP stays above zero. Release caches the difficulty waves, animator and boss model, switches to
 * boss music and restarts the StartSkill coroutine. Each wave spawns its lightning items, then its
 * GetDaoDanList items, in three lanes ahead of this transform. Waves loop round the list, pause
 * while the game is paused and idle while the hero is dead. When HP runs out the loop calls
 * LightingSkillOver, which sets isFinish so the ending runs once and hands control back to the
 * hero controller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossLightingSkill : GameBaseSkill
{
    private List<BossDiffcultModel> bossDiffcultModelList;
    private Transform mTransform;
    private Animator bossAnimator;
    private int isReleaseSkill;
    private Transform bossObject;
    private HeroModel bossModel;

	/// <summary>
	/// Set by LightingSkillOver and cleared by Release; while true, StartSkill stops looping and
	/// LightingSkillOver skips its ending, so the ending runs once per release.
	/// </summary>
	public bool isFinish;

    private void Awake ()
    {
        mTransform = this.transform;
        // Registers itself in the session so the running lightning skill can be reached from
        // there, for instance to call LightingSkillOver.
        PlayerSession.getInstance().NowBossLightingSkill = this;
    }

    public override void Release ()
    {
        // The wave list and owner are fetched only when missing, so repeated releases reuse the
        // cached ones, while the animator and boss model are looked up again each time.
        if (bossDiffcultModelList == null || bossDiffcultModelList.Count == 0)
        {
            bossDiffcultModelList = information.getBossDiffcultModelList();
        }
        if (bossObject == null)
        {
            bossObject = information.getOwner();
        }

        bossAnimator = bossObject.gameObject.GetComponentInChildren<Animator>();
        bossModel = ConfigContext.GetInstance().GetHeroByID(information.getBossId());
        isReleaseSkill = Animator.StringToHash("isReleaseSkill");
        MusicManager.GetInstance().ChangeBGMusic(BGMType.BossWarBGM);
		// isFinish is cleared so the new loop runs, and the string form of StopCoroutine stops a
		// StartSkill begun by an earlier Release, so only one wave loop stays alive.
		isFinish = false;
		StopCoroutine ("StartSkill");
        StartCoroutine("StartSkill");
    }

    private IEnumerator StartSkill ()
    {
		if (information == null) {
						yield break;
				}
        float spaceTime = 0.0f;
        PlayerSession.getInstance().IsStartBossWar = true;
		PlayerSession.getInstance().bossWarUsedTime = 0.0f;
        int flag = 0;
		while (PlayerSession.getInstance().BossHp> 0 && !isFinish)
        {
			if (PlayerSession.getInstance ().BossHp <= 0){
				break;
			}
			// While the hero is dead the loop yields one frame at a time without advancing the
			// wave index; with a nonzero activity id it also clears IsStartBossWar.
			if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
			{
				if (PlayerSession.getInstance().NowActivityId != 0)
				{
					PlayerSession.getInstance().IsStartBossWar = false;
				}
				yield return null;
			}
            else if (GamePlay.main.gameStatus != GameStatusEnum.Pause)
			{
			    // All lightning items of wave flag are launched together, each in its own
			    // coroutine; 0.2 seconds later the wave's GetDaoDanList items follow, and the loop
			    // then waits the wave's getTime() before the next wave.
			    List<BossThrowItemModel> bossThrowItemModel = bossDiffcultModelList[flag].getRondomItemList();
			    spaceTime = bossDiffcultModelList[flag].getTime();
			    for (int i = 0; i < bossThrowItemModel.Count; i++)
			    {
					StartCoroutine(Wait(bossThrowItemModel[i]));
			    }
				yield return new WaitForSeconds(0.2f);
				List<BossThrowItemModel> daoDanList = bossDiffcultModelList[flag].GetDaoDanList();
				for (int i = 0; i < daoDanList.Count; i++)
				{
					StartCoroutine(WaitCreateDaoDan(daoDanList[i]));
				}

				yield return new WaitForSeconds(spaceTime);

				// Uses flag before it is incremented and needs a wave delay of at least 1 second;
				// e.g. with 12 waves the voice plays after the waves with index 5 and 10, then
				// again each time the index wraps back round to them.
				if (flag % 5 == 0 && flag != 0 && spaceTime >= 1.0f)
				{
					MusicManager.GetInstance().PlayBossWarBossVoice(PlayerSession.getInstance().selectHeroId);
				}
				flag++;
				// Wrapping to 0 makes the waves repeat until HP or isFinish ends the loop.
				if (flag >= bossDiffcultModelList.Count)
				{
					flag = 0;
				}

			} else {
				// Paused: waits the last wave's delay without advancing; before any wave that
				// delay is 0.
				yield return new WaitForSeconds(spaceTime);
			}
        }
		
			// Reached when HP drops to zero or isFinish is set; if isFinish was already set, the
			// ending is not run again.
			if (!isFinish){
        		LightingSkillOver();
			}
    }

    public void LightingSkillOver ()
    {
		// The banner step comes before the isFinish guard, so it runs on each call when
		// NowActivityId is 0, while everything after the guard runs once.
		if (PlayerSession.getInstance().NowActivityId == 0)
		{
			TiaoZiModel tiaoZiModel = ConfigContext.GetInstance().GetTiaoZiByID(73006);
			TiaoZi.GetInstance().PlayAnimator(TiaoZiType.boss, tiaoZiModel.Title, tiaoZiModel.Num);
		}
		if (isFinish)
		{
			return;
		}
		isFinish = true;
		MusicManager.GetInstance().PlayAudioById(bossModel.getRandomAudioId3());
		MusicManager.GetInstance().ChangeBGMusic(BGMType.BattleBGM);
		BossOverAnimation.GetInstance().PlayerBossOverAnimation();
        PlayerSession.getInstance().heroController.BossWarFinish();
    }

    /// <summary>
    /// Spawns one lightning item in its lane and triggers the boss's skill pose; an item id of 0
    /// spawns nothing.
    /// </summary>
    private IEnumerator Wait(BossThrowItemModel bossThrowItemModel)
    {
        if (bossThrowItemModel.getItemId() != 0)
        {
            ItemModel itemModel = ConfigContext.GetInstance().GetItemById(bossThrowItemModel.getItemId());
            Vector3 position = GetItemPosition(bossThrowItemModel.getPosition());
            itemModel.setPosition(position);
		    PlayerSession.getInstance().itemController.CreateLightingByBoss(itemModel);
			PlayBossSkillAnimation();
            yield return null;
        }
    }

	private IEnumerator WaitCreateDaoDan(BossThrowItemModel bossThrowItemModel)
	{
		Vector3 position = GetItemPosition(bossThrowItemModel.getPosition());
		Vector3 rotate =  GetItemRotate();
		if (bossThrowItemModel.getItemId() != 0)
		{
			ItemModel itemModel = ConfigContext.GetInstance().GetItemById(bossThrowItemModel.getItemId());
			itemModel.setPosition(position);
			itemModel.setRotation(Quaternion.Euler(rotate));
			PlayerSession.getInstance().itemController.CreateItemByBoss(itemModel,true);
		}
		yield return new WaitForSeconds(0.5f);
	}

    private void PlayBossSkillAnimation ()
    {
        // Sets the animator bool and clears it 0.2 seconds later through Invoke; several items in
        // one wave each schedule their own reset.
        bossAnimator.SetBool(isReleaseSkill, true);
        Invoke("PlayBossSkillAnimationOver", 0.2f);
    }

    private void PlayBossSkillAnimationOver ()
    {
        bossAnimator.SetBool(isReleaseSkill, false);
    }

    /// <summary>
    /// Yaw for spawned items follows the hero's world heading: 0, 90, 180 or -90 degrees, and 0 for
    /// any other value.
    /// </summary>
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
    /// Lane 0, 1 or 2 maps to an x offset of -1.65, 0 or 1.65, added to a ground-level point 20
    /// units further along world z than this transform; e.g. transform (2, 5, 100) and lane 2 give
    /// (3.65, 0, 120). An unknown lane is logged and treated as the middle one.
    /// </summary>
    private Vector3 GetItemPosition (int pos)
    {
        Vector3 tempPosition = Vector3.zero;
        switch (pos)
        {
            case 0:
                tempPosition = new Vector3(-1.65f, 0.0f, 0.0f);
                break;
            case 1:
                tempPosition = new Vector3(0.0f, 0.0f, 0.0f);
                break;
            case 2:
                tempPosition = new Vector3(1.65f, 0.0f, 0.0f);
                break;
            default:
                Debug.Log("error item position in bossDiffcultConfig!");
                break;
        }
        Vector3 tempPositiona = new Vector3(mTransform.position.x, 0.0f, mTransform.position.z + 20.0f);
        return tempPosition + tempPositiona;
    }
}
