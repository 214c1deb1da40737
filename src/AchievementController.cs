/*
 * Tracks the player's progress on chains of achievements read from configuration, and pops up a
 * tip when one finishes. IintAllAchievement must run before any Change call, because it builds the
 * chain models the coroutines read; until then those fields are null. Each public Change method
 * starts a coroutine that waits one frame and skips the chain if it is all finished. Otherwise it
 * passes the progress to the chain model and, if an achievement id comes back nonzero, starts
 * ShowTips. ShowTips shows the tip through whichever pop controller exists and records the
 * achievement in the player session.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AchievementController : MonoBehaviour
{
    /// <summary>
    /// Chain models built by InitList, one per kind of achievement, each holding the player's
    /// unfinished steps of that chain in chain order.
    /// </summary>
    private AchieveTypeStatueModel totalRunDistanceType;
    private AchieveTypeStatueModel totalGoldCoinList;
    private AchieveTypeStatueModel totalRoleUnlockList;
    private AchieveTypeStatueModel totalRoleFullLvList;
    private AchieveTypeStatueModel totalLuckDrawTimesList;
    private AchieveTypeStatueModel totalSignInDaysList;
    private AchieveTypeStatueModel newPlayerGideList;
    private AchieveTypeStatueModel onceRunScoreList;

    //累计奔跑总距离
    private int totalRunDistanceId = 10001;
    //累计收集总金币
    private int totalGoldCionId = 10086;
    //累计解锁角色数量
    private int totalRoleUnlockId = 10161;
    //最大等级角色数量
    private int totalRoleFullLvId = 10181;
	//累计幸运抽奖次数
	private int totalLuckDrawTimesId = 10242;
	//累计签到天数
	private int totalSignInDaysId = 10202;
	/// <summary>
	/// Like the ids above, these are the first ids of their chains, the points InitList starts
	/// walking from.
	/// </summary>
	private int newPlayerGideId = 10261;
	private int onceRunScoreId = 10260;

    /// <summary>
    /// Set in Start, so getInstance returns null until this component's Start has run; a later
    /// instance replaces an earlier one.
    /// </summary>
    private static AchievementController instance = null;
    public static AchievementController getInstance()
    {
        return instance;
    }



    void Start()
    {
        instance = this;
    }

    /// <summary>
    /// Builds all eight chain models from their start ids; call this before any progress is
    /// reported.
    /// </summary>
    public void IintAllAchievement()
    {
        totalRunDistanceType = InitList(totalRunDistanceId);

        totalGoldCoinList = InitList(totalGoldCionId);

        totalRoleUnlockList = InitList(totalRoleUnlockId);

        totalRoleFullLvList = InitList(totalRoleFullLvId);

		totalLuckDrawTimesList = InitList(totalLuckDrawTimesId);

		totalSignInDaysList = InitList(totalSignInDaysId);

		newPlayerGideList = InitList(newPlayerGideId);

		onceRunScoreList = InitList (onceRunScoreId);

    }
        
    //将配表数据转换成概略数据
    private AchieveTypeStatueModel InitList(int firstId)
    {
        // Walks the chain from firstId through each config entry's next id until one reports 0,
        // adding the player's copy of each step whose IsFinish is 0. For a chain A, B, C where C's
        // next id is 0 and only A is finished, the model ends up holding B and C.
        AchieveTypeStatueModel model = new AchieveTypeStatueModel();
        
        try
        {
            int id = firstId;
            bool isContinue = true;

            while (isContinue)
            {
                AchieveModel pModel = PlayerSession.getInstance().GetAchieveModelById(id);
                AchieveModel cModel = ConfigContext.GetInstance().GetAchieveById(id);

                if (cModel.getNextId() == 0)
                {
                    isContinue = false;

                }
                else
                {
                    id = cModel.getNextId();
                }

                // The next id is read before this check, so the last step of the chain is still
                // checked and added.
                if (pModel.IsFinish == 0)
                    model.AddAchieveToList(pModel);
            }
            return model;
        }
        catch (Exception)
        {
            // Any failure, such as an id missing from the session or the config, is logged with
            // the start id, and the model built so far is returned, possibly empty.
            Debug.Log("error firstId-->"+ firstId);
        }
        return model;

    }
    public void ChangeTotalRunDistanceAchieve(int progress)
    {
        StartCoroutine(TotalRunDistanceAchieve(progress));

    }
    IEnumerator TotalRunDistanceAchieve(int progress)
    {
        // Yields once so the check runs on the following frame rather than inside the caller's
        // call.
        yield return null;
        if (!totalRunDistanceType.IsFinishAll )
        {
            // A nonzero return is taken as the id of an achievement that this progress finished; 0
            // means none finished.
            int achieveId = totalRunDistanceType.OperationThisType(progress,0);
            if (achieveId != 0)
            {
                StartCoroutine(ShowTips(achieveId));
            }
        }

    }

    /// <summary>
    /// Does the same check as the coroutine above but at once, in the caller's frame; only the tip
    /// is deferred.
    /// </summary>
    public void BUGTotalRunDistanceAchieve(int progress)
    {
        if (!totalRunDistanceType.IsFinishAll)
        {
			int achieveId = totalRunDistanceType.OperationThisType(progress, 0);
            if (achieveId != 0)
            {
                

                StartCoroutine(ShowTips(achieveId));
            }
        }

    }

    public void ChangeTotalGoldCoinAchieve(int progress)
    {
        StartCoroutine(TotalGoldCoinAchieve(progress));

    }
    IEnumerator TotalGoldCoinAchieve(int progress)
    {
        yield return null;
        if (!totalGoldCoinList.IsFinishAll)
        {
            int achieveId = totalGoldCoinList.OperationThisType(progress, 0);
            if (achieveId != 0)
            {
                StartCoroutine(ShowTips(achieveId));
            }
        }
    }

    public void BUGTotalGoldCoinAchieve(int progress)
    {
        if (!totalGoldCoinList.IsFinishAll)
        {
            int achieveId = totalGoldCoinList.OperationThisType(progress, 0);
            if (achieveId != 0)
            {
                StartCoroutine(ShowTips(achieveId));
            }
        }
    }

	public void ChangeNewPlayerGideAchieve(int progress)
	{
		StartCoroutine(NewPlayerGideAchieve(progress));

	}
	IEnumerator NewPlayerGideAchieve(int progress)
	{
		yield return null;
		if (!newPlayerGideList.IsFinishAll )
		{
			// The returned id is not used to show a tip for this chain.
			int achieveId = newPlayerGideList.OperationThisType(progress,0);
			if (achieveId != 0)
			{
			}
		}

	}

    public void ChangeRoleUnlockAchieve(int progress)
    {
        StartCoroutine(RoleUnlockAchieve(progress));

    }
    IEnumerator RoleUnlockAchieve(int progress)
    {
        yield return null;

        if (!totalRoleUnlockList.IsFinishAll)
        {
            int achieveId = totalRoleUnlockList.OperationThisType(progress, 0);
            if (achieveId != 0)
            {
                StartCoroutine(ShowTips(achieveId));
            }
            //关闭解锁界面
            else if (PopViewCloseControl.GetInstance() != null)
            {
                PopViewCloseControl.GetInstance().CloseAllPop();
            }
        }
        else if (PopViewCloseControl.GetInstance() != null)
        {
            PopViewCloseControl.GetInstance().CloseAllPop();
        }
    }

    public void ChangeRoleFullLvAchieve(int progress)
    {
        StartCoroutine(RoleFullLvAchieve(progress));
    }
    IEnumerator RoleFullLvAchieve(int progress)
    {
        yield return null;
        if (!totalRoleFullLvList.IsFinishAll)
        {
            int achieveId = totalRoleFullLvList.OperationThisType(progress, 0);
            if (achieveId != 0)
            {
                StartCoroutine(ShowTips(achieveId));
            }
        }
    }

	public void ChangeLuckDrawTimesAchieve(int progress)
	{
		StartCoroutine (LuckDrawTimesAchieve (progress));
	}

	IEnumerator LuckDrawTimesAchieve(int progress)
	{
		yield return null;
		if(!totalLuckDrawTimesList.IsFinishAll)
		{
			int achieveId = totalLuckDrawTimesList.OperationThisType(progress,0);
			if(achieveId != 0)
			{
				StartCoroutine(ShowTips(achieveId));
			}
		}
	}

	public void ChangeSignInDaysAchieve(int progress)
	{
		StartCoroutine (SignInDaysAchieve (progress));
	}

	IEnumerator SignInDaysAchieve(int progress)
	{
		yield return null;
		if(!totalSignInDaysList.IsFinishAll)
		{
			int achieveId = totalSignInDaysList.OperationThisType(progress,0);
			if(achieveId != 0)
			{
				StartCoroutine(ShowTips(achieveId));
			}
		}
	}

	public void ChangeOnceGetScoreAchieve(int progress)
	{
		StartCoroutine(OnceGetScoreAchieve (progress));
	}

	IEnumerator OnceGetScoreAchieve(int progress)
	{
		yield return null;
		if(!onceRunScoreList.IsFinishAll)
		{
			// Unlike the other chains, this one passes 1 as the second argument to
			// OperationThisType.
			int achieveId = onceRunScoreList.OperationThisType(progress,1);
			if(achieveId != 0)
			{
				StartCoroutine(ShowTips(achieveId));
			}
		}
	}

    IEnumerator ShowTips(int achieveId)
    {
        yield return null;

        // Looks up the finished achievement's config entry, which fills in the tip.
        AchieveModel cModel = ConfigContext.GetInstance().GetAchieveById(achieveId);


        // The menu pop controller, when it exists, shows the tip directly.
        if (PopViewCloseControl.GetInstance() != null)
        {
            PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.ShowFinishTitleSuccess);
            ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(cModel);
        }
        // In gameplay the achievement is queued in the session. The finish pop shows only for the
        // hero-unlock-count achievement, and then with the first queued entry the session returns,
        // not necessarily this one. Both blocks run if both controllers exist.
        if (PopViewGamePlayControl.getInstance() != null)
        {
            PlayerSession.getInstance().AddNewFinishAchieve(cModel);

            if (achieveId == MyParameter.unlockHeroCountAchieveId && PlayerSession.getInstance().GetIsHaveNewFinishAchieve())
            {
                PopViewGamePlayControl.getInstance().ShowFinishTitlePop();
                ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(PlayerSession.getInstance().GetFirstNewFinishAchieve());
            }
        }

    }





}
