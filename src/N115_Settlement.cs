/*
 * Shows the end-of-run result panel. On each enable it applies the selected hero's score and coin
 * bonuses to the session, credits gold coins, updates challenge progress, may open one promotional
 * or achievement popup and animates the score and coin labels. Count-ups run as coroutines through
 * UILabelStartCountUp and CountUp, which share a single completion slot in myDoCountFinish; the
 * coin count-up chains into a second count-up from the base amount to the boosted amount. Button
 * handlers save the score and then reload the PlayGame scene, return to the Menu scene after a
 * short delay, or toggle the share overlay. The hero model under heromodel is rebuilt one frame
 * after the panel is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 结算界面
/// </summary>
public class N115_Settlement : MonoBehaviour
{

    /// <summary>
    /// 计数完成回调
    /// </summary>
    /// <param name="count"></param>
    public delegate void DoCountUpFinish(float count);

    /// <summary>
    /// Holds one pending completion callback for all count-ups on this panel. A later
    /// UILabelStartCountUp call with a callback replaces an earlier pending one, and whichever
    /// CountUp ends first invokes it and then sets it back to null.
    /// </summary>
    public DoCountUpFinish myDoCountFinish;

    /// <summary>
    ///  再来一次按钮
    /// </summary>
    public GameObject n115_OnceAgainButton;

    /// <summary>
    /// 返回按钮
    /// </summary>
    public GameObject n115_CloseButton;

    /// <summary>
    /// 升级按钮
    /// </summary>
    public GameObject n115_UpgradeButton;

    /// <summary>
    /// 超市按钮
    /// </summary>
    public GameObject n115_SuperMaketButton;

    /// <summary>
    /// 分数
    /// </summary>
    public UILabel n115_ScoreLabel;
    /// <summary>
    /// 金币
    /// </summary>
    public UILabel n115_StarLabel;
    /// <summary>
    /// 红包
    /// </summary>
    public UILabel n115_RedBagLabel;
    /// <summary>
    /// 历史最高记录
    /// </summary>
    public UILabel n115_HistoryHighScoreLable;

    /// <summary>
    /// 刷新最高记录提示资源
    /// </summary>
    public GameObject highScoreIcon;

    /// <summary>
    /// 英雄形象
    /// </summary>
    public UISprite n115_HeroIcon;

    /// <summary>
    /// 英雄形象
    /// </summary>
    public Transform heromodel;

    public Transform bestviewformodel;

    public GameObject doubleStarIcon;

    public UILabel addLabel;

    /// <summary>
    /// Base coin amount before the hero level's bonus, read from GetBiaoXianFen. The first coin
    /// count-up ends at this value, and the second one starts from it.
    /// </summary>
    private float tempStarNum;

    public List<GameObject> cloudList = new List<GameObject>();

    public UILabel n115_UpgradeLabel;

    public GameObject n115_Buttons;

    public GameObject n115_GameIcon;

    public GameObject closeShare;

    public UILabel starNumAfterBiaoXianFenLabel;

    /// <summary>
    /// Coin amount after the level bonus: the base times (1 + GoldCoinAddition). The second coin
    /// count-up ends at this value, rounded to an int.
    /// </summary>
    private float biaoXianFen;

    void Awake()
    {
        // The close button and the supermarket button both go back to the menu through
        // HomeButtonHandler.
        UIEventListener.Get(n115_OnceAgainButton).onClick += OnceAgainButtonHandler;
        UIEventListener.Get(n115_CloseButton).onClick += HomeButtonHandler;
        UIEventListener.Get(n115_SuperMaketButton).onClick += HomeButtonHandler;
        UIEventListener.Get(closeShare).onClick += CloseShareHandler;
        // The upgrade button is wired to the share handler and its label is set to the share text,
        // so on this panel it acts as a share button.
        UIEventListener.Get(n115_UpgradeButton).onClick += WeiChatShareButtonHandler;
        n115_UpgradeLabel.text = "分享";
    }

    /// <summary>
    /// These three methods are invoked by name from OnEnable. cloudList must hold at least three
    /// entries, or these index lookups throw.
    /// </summary>
    void ShowCloud1()
    {
        cloudList[1].SetActive(true);
    }

    void ShowCloud0()
    {
        cloudList[0].SetActive(true);
    }

    void ShowCloud2()
    {
        cloudList[2].SetActive(true);
    }
     //赋值显示结算面板
    void OnEnable()
    {
        // The selected hero's model supplies both the score bonus below and, through its level,
        // the coin bonus.
        HeroModel newActiveHeroModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
        // setPlayScore adds, so the session score gains score times (ScoreAddition - 1): an
        // addition of 1.0 leaves it and 1.5 turns 1000 into 1500; this runs on every enable, so
        // re-enabling the panel adds the bonus again.
        PlayerSession.getInstance().setPlayScore(System.Convert.ToInt32(PlayerSession.getInstance().GetPlayScore() * (newActiveHeroModel.ScoreAddition - 1.0f)));
        HeroLvModel nowHeroLvModel = ConfigContext.GetInstance().GetHeroLvByLv(newActiveHeroModel.Level);
        tempStarNum = PlayerSession.getInstance().GetBiaoXianFen();
        // Worked example: a base of 200 with a GoldCoinAddition of 0.5 gives 300.
        biaoXianFen = PlayerSession.getInstance().GetBiaoXianFen() * (1 + nowHeroLvModel.GoldCoinAddition);
        // The credited coins are 7.5% of the boosted amount, rounded to the nearest int by
        // Convert.ToInt32 (halves go to even), then multiplied by GoldCoinStep. For example, 300
        // gives 22.5, which rounds to 22, and a step of 2 credits 44.
        PlayerSession.getInstance().setGoldCoins(System.Convert.ToInt32(biaoXianFen * 0.075f) * PlayerSession.getInstance().GoldCoinStep);
        PlayerSession.getInstance().IsShowSetlementPop = true;
        // The score bonus, the coin credit and the settlement flag are all written before this
        // call.
        PlayerSession.getInstance().ResetSessionData();
        // When both amounts are non-zero, each of these two calls starts a count-up with a
        // callback, so the coin callback replaces the score callback in myDoCountFinish.
        // UpdateCoinGoldLabelOver calls Finish itself, which keeps the high-score check.
        UpdateScoreLabel(PlayerSession.getInstance().GetPlayScore(), string.Empty);
        UpdateCoinGoldLabel(System.Convert.ToInt32(biaoXianFen), string.Empty);
        UpdateMineGrade();
        // The coroutine waits one frame before building the hero model.
        StartCoroutine("UpdateHeroIcon");
        // The challenge checks only run when the session has a non-empty custom list. Each of the
        // four entries is looked up by a fixed id.
        if (PlayerSession.getInstance().GetCustomList().Count > 0)
        {
            // One-off goal: when Condiction1 is 1 and this run's score reaches Condiction2, the
            // entry is saved as finished.
            if (PlayerSession.getInstance().GetCustomById(49008).getCondiction1() == 1)
            {
                if (PlayerSession.getInstance().GetPlayScore() >= PlayerSession.getInstance().GetCustomById(49008).getCondiction2())
                {
                    PlayerSession.getInstance().saveCustomData_Finished(PlayerSession.getInstance().GetCustomById(49008));   
                }
            }
            // Streak goal: a run scoring at least Condiction3 adds one to the stored streak, and
            // any other run, including one where Condiction1 is not 1, resets the streak to 0. The
            // entry finishes once the streak reaches Condiction2; for example, a Condiction2 of 3
            // needs three qualifying runs in a row.
            if (PlayerSession.getInstance().GetCustomById(49009).getCondiction1() == 1 && PlayerSession.getInstance().GetPlayScore() >= PlayerSession.getInstance().GetCustomById(49009).getCondiction3())
            {
                PlayerSession.getInstance().SaveEndless_Continuous_FewTimes_Score_Reward(PlayerSession.getInstance().GetEndless_Continuous_FewTimes_Score_Reward() + 1);
            }
            else
            {
                Debug.Log("is reset data ");
                PlayerSession.getInstance().SaveEndless_Continuous_FewTimes_Score_Reward(0);
            }
            if (PlayerSession.getInstance().GetEndless_Continuous_FewTimes_Score_Reward() >= PlayerSession.getInstance().GetCustomById(49009).getCondiction2())
            {
                PlayerSession.getInstance().saveCustomData_Finished(PlayerSession.getInstance().GetCustomById(49009));
            }

            // Same one-off rule as above, measured on the run's red bag count instead of its
            // score.
            if (PlayerSession.getInstance().GetCustomById(49010).getCondiction1() == 1)
            {
                if (PlayerSession.getInstance().GetRedBagCount() >= PlayerSession.getInstance().GetCustomById(49010).getCondiction2())
                {
                    PlayerSession.getInstance().saveCustomData_Finished(PlayerSession.getInstance().GetCustomById(49010));
                }
            }

            // Same streak rule as the score streak, counted on the red bag count with its own
            // stored counter.
            if (PlayerSession.getInstance().GetCustomById(49011).getCondiction1() == 1 && PlayerSession.getInstance().GetRedBagCount() >= PlayerSession.getInstance().GetCustomById(49011).getCondiction3())
            {
                PlayerSession.getInstance().SaveEndless_Continuous_FewTimes_CollectSun_Reward(PlayerSession.getInstance().GetEndless_Continuous_FewTimes_CollectSun_Reward() + 1);
            }
            else
            {
                PlayerSession.getInstance().SaveEndless_Continuous_FewTimes_CollectSun_Reward(0);
            }
            if (PlayerSession.getInstance().GetEndless_Continuous_FewTimes_CollectSun_Reward() >= PlayerSession.getInstance().GetCustomById(49011).getCondiction2())
            {
                PlayerSession.getInstance().saveCustomData_Finished(PlayerSession.getInstance().GetCustomById(49011));
            }
       }
        
        #region 活动二中不弹出和新手礼包和美元头

        // At most one popup opens per settlement, chosen in the order below, and only when
        // NowActivityId is 0.
        if (PlayerSession.getInstance().NowActivityId == 0)
        {
        ClothesModel firstClothes = PlayerSession.getInstance().GetClothesModelById(MyParameter.myyMoRenClothesId);
        // Fires on the 6th, 12th, 18th and later multiples-of-six plays of the day while
        // IsBuyZhiZunDaoJuLiBao is 0. A count of 0 is excluded because 0 % 6 is also 0.
        if (PlayerSession.getInstance().PlayerInfo.TodayPlayGameTimes % 6 == 0 && PlayerSession.getInstance().PlayerInfo.TodayPlayGameTimes != 0 && PlayerSession.getInstance().PlayerInfo.IsBuyZhiZunDaoJuLiBao == 0)
        {
            PopViewGamePlayControl.getInstance().ShowLiBao(LiBaoZhuFuEnum.XinShouLiBao);
        }
        else if ((PlayerSession.getInstance().PlayerInfo.TodayPlayGameTimes - 3) % 6 == 0 && PlayerSession.getInstance().PlayerInfo.TodayPlayGameTimes != 0 && firstClothes.IsUnLock == 0)
        {
            // Reached on the 3rd, 9th, 15th and so on play of the day when the gift above did not
            // apply and the default clothes still have IsUnLock 0.
            PopViewGamePlayControl.getInstance().ShowLiBao(LiBaoZhuFuEnum.MYYDaLiBao);
        }
        else if (PlayerSession.getInstance().GetIsHaveNewFinishAchieve())
        {
            // Reached only when neither gift applied and a newly finished achievement exists. The
            // popup is filled with the first such achievement.
            PopViewGamePlayControl.getInstance().ShowFinishTitlePop();
            ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(PlayerSession.getInstance().GetFirstNewFinishAchieve());
        } 
        }
        #endregion

        // Resets the overlays to their starting state. Finish turns the high-score icon back on
        // only if this run beats MaxCount.
        highScoreIcon.SetActive(false);
        n115_Buttons.SetActive(true);
        n115_GameIcon.SetActive(false);
        addLabel.gameObject.SetActive(false);
        // The clouds appear in sequence at 0, 0.6 and 1.2 seconds. Invoke follows scaled time, so
        // they wait while Time.timeScale is 0.
        Invoke("ShowCloud0", 0.0f);
        Invoke("ShowCloud1", 0.6f);
        Invoke("ShowCloud2", 1.2f);
    }

    /// <summary>
    /// Saves the run's score into the max/total and daily records. It then detaches the music
    /// object and collapses its scale to zero, and reports the revive count when more than one
    /// revive was used before clearing it.
    /// </summary>
    void HomeButtonHandler(GameObject go)
    {
        PlayerSession.getInstance().IsFromGamePlayToMainMenu = true;
        MusicManager.GetInstance().PlayUIAudio(14024);
        PlayerSession.getInstance().SavePlayerMaxCountAndTotalCount(PlayerSession.getInstance().GetPlayScore());
        PlayerSession.getInstance().SavePlayerTodayHighScore(PlayerSession.getInstance().GetPlayScore());
        MusicManager.GetInstance().GetMusicGameObject().transform.parent = null;
        MusicManager.GetInstance().GetMusicGameObject().transform.position = Vector3.zero;
        MusicManager.GetInstance().GetMusicGameObject().transform.rotation = Quaternion.identity;
        MusicManager.GetInstance().GetMusicGameObject().transform.localScale = Vector3.zero;
        if (PlayerSession.getInstance().IsReviveTimes > 1)
        {
            DataEyeEvent.GetInstance().ContinueUseReviveTimes(PlayerSession.getInstance().IsReviveTimes);
        }
        PlayerSession.getInstance().IsReviveTimes = 0;
        // LoadLevel runs through Invoke, which follows scaled time, so it fires after 0.3 seconds
        // only while Time.timeScale is above zero.
        Invoke("LoadLevel", 0.3f);
    }

    /// <summary>
    /// 再来一次按钮点击
    /// </summary>
    /// <param name="go"></param>
	private void OnceAgainButtonHandler(GameObject go)
	{
	    // Time.timeScale persists across scene loads, so it is set back to 1 before the PlayGame
	    // scene loads.
	    Time.timeScale = 1;
        MusicManager.GetInstance().PlayUIAudio(14024);
        PlayerSession.getInstance().SavePlayerMaxCountAndTotalCount(PlayerSession.getInstance().GetPlayScore());
        PlayerSession.getInstance().SavePlayerTodayHighScore(PlayerSession.getInstance().GetPlayScore());
        MusicManager.GetInstance().GetMusicGameObject().transform.parent = null;
        MusicManager.GetInstance().GetMusicGameObject().transform.position = Vector3.zero;
        MusicManager.GetInstance().GetMusicGameObject().transform.rotation = Quaternion.identity;
        MusicManager.GetInstance().GetMusicGameObject().transform.localScale = Vector3.zero;
	    // Replaying clears the activity id, so the next settlement may show the gift popups again.
	    PlayerSession.getInstance().NowActivityId = 0;
        if (PlayerSession.getInstance().IsReviveTimes > 1)
        {
            DataEyeEvent.GetInstance().ContinueUseReviveTimes(PlayerSession.getInstance().IsReviveTimes);
        }
        PlayerSession.getInstance().IsReviveTimes = 0;
        PlayerSession.getInstance().PlayGameTimes++;
        // CurrentHeroIndex is the hero's 1-based order minus one; for example, order 1 gives index
        // 0.
        PlayerSession.getInstance().CurrentHeroIndex = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId).getOrder() - 1;
        // GameObject.Find only finds active objects, so an active object named LoadingData must
        // exist here. Clearing its parent moves it to the scene root.
        GameObject.Find("LoadingData").transform.parent = null;
        PlayerSession.getInstance().ResetDataInStarNewGame();
        SpecialSkillController.GetInstance().ChangeActiveSkill(PlayerSession.getInstance().selectHeroId);
        LoadingController.Instance.SwitchLevel("PlayGame");
	}

    /// <summary>
    /// 分享按钮点击
    /// </summary>
    /// <param name="go"></param>
    private void WeiChatShareButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        // isCanShareNow blocks a second share until ShareFinish runs, either from the SDK callback
        // or from the close-share button.
        if (!PlayerSession.getInstance().isCanShareNow)
        {
            Debug.Log("return");
            return;
        }
        PlayerSession.getInstance().isCanShareNow = false;
        // While sharing, the buttons are hidden and the game icon is shown; ShareFinish reverses
        // both.
        n115_Buttons.SetActive(false);
        n115_GameIcon.SetActive(true);
        // When IsGetEveryDaySharePrize is 0, the share goes through WeiChatShare. Otherwise the
        // screen is captured and shared, with the same completion callback.
        if (PlayerSession.getInstance().PlayerInfo.IsGetEveryDaySharePrize == 0)
        {
            AndroidSDKManager.GetInstance().WeiChatShare(ShareFinish);
        }
        else
        {
            AndroidSDKManager.GetInstance().CaptureScreenAndShare(0, 0, 1, 1, ShareFinish);
        }
    }

    private void CloseShareHandler(GameObject go)
    {
        ShareFinish();
    }

    private void ShareFinish()
    {
        PlayerSession.getInstance().isCanShareNow = true;
        n115_Buttons.SetActive(true);
        n115_GameIcon.SetActive(false);
    }

    /// <summary>
    /// 提升按钮点击
    /// </summary>
    /// <param name="go"></param>
    private void UpgradeButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        PopViewGamePlayControl.getInstance().ShowUpgradePop();
    }

    /// <summary>
    /// 超市按钮点击
    /// </summary>
    /// <param name="go"></param>
    private void SuperMaketButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
		PopViewGamePlayControl.getInstance ().ShowSuperMaketPop ();
	}


    /// <summary>
    /// 加载场景
    /// </summary>
    private void LoadLevel()
    {
        LoadingController.Instance.SwitchLevel("Menu");
    }

    /// <summary>
    /// 更新当局分数
    /// </summary>
    /// <param name="count"></param>
    public void UpdateScoreLabel(int count, string str)
    {
        // A zero score skips the animation and writes the label at once, but still plays the count
        // sound that CountUp would play at its end.
        if (count != 0)
        {
            UILabelStartCountUp(0, count, 0.5f, 0, n115_ScoreLabel, Finish, str, true);
        }
        else
        {
            n115_ScoreLabel.text = count + str;
            PlayVoice();
        }
    }

    /// <summary>
    /// 打击分数显示回调
    /// </summary>
    /// <param name="count"></param>
    private void Finish(float count)
    {
        // The high-score icon shows only when this run's score is strictly above the stored
        // MaxCount. The count argument is ignored, so UpdateCoinGoldLabelOver can call this with
        // 0.
        if (PlayerSession.getInstance().GetPlayScore() > PlayerSession.getInstance().PlayerInfo.MaxCount)
        {
            highScoreIcon.SetActive(true);
        }
    }

   //扩展金币显示
    public void UpdateCoinGoldLabel(int count, string str)
    {
        // A zero boosted amount writes 0 at once and fills the total label. Otherwise the count-up
        // first runs from 0 to the base amount, and UpdateCoinGoldLabelOver continues from there.
        if (count != 0)
        {
            addLabel.gameObject.SetActive(false);
            UILabelStartCountUp(0, tempStarNum, 0.5f, 0.0f, n115_StarLabel, UpdateCoinGoldLabelOver, str, false);
        }
        else
        {
            addLabel.gameObject.SetActive(true);
            n115_StarLabel.text = count.ToString();
            starNumAfterBiaoXianFenLabel.text = PlayerSession.getInstance().GetPlayGoldCoins() + string.Empty;
        }
    }

    private void UpdateCoinGoldLabelOver(float count)
    {
        Finish(0);
        HeroModel newActiveHeroModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
        HeroLvModel nowHeroLvModel = ConfigContext.GetInstance().GetHeroLvByLv(newActiveHeroModel.Level);
        // The bonus is shown as a percentage; for example, a GoldCoinAddition of 0.5 shows
        // "(+50%)".
        addLabel.text = "(+" + nowHeroLvModel.GoldCoinAddition * 100 + "%)";
        addLabel.gameObject.SetActive(true);
        if (PlayerSession.getInstance().GoldCoinStep == 2)
        {
            ShowDoubleStarIcon();
        }
        else
        {
            doubleStarIcon.SetActive(false);
        }
        // The second count-up starts after a 0.7 second delay and runs from the base amount to the
        // boosted amount. It uses the overload without a callback, so myDoCountFinish is left
        // alone.
        UILabelStartCountUp(tempStarNum, System.Convert.ToInt32(biaoXianFen), 0.5f, 0.7f, n115_StarLabel, string.Empty, false);
        // The coin total is written 1.2 seconds later, after the 0.7 second delay of the second
        // count-up.
        Invoke("ShowStarNumAfterBiaoXianFen", 1.2f);
    }

    private void ShowStarNumAfterBiaoXianFen()
    {
        starNumAfterBiaoXianFenLabel.text = PlayerSession.getInstance().GetPlayGoldCoins() + string.Empty;
    }

    private void ShowDoubleStarIcon()
    {
        doubleStarIcon.SetActive(true);
    }

    /// <summary>
    /// UILabel计数器
    /// </summary>
    /// <param name="from"></param>
    /// <param name="to"></param>
    /// <param name="time"></param>
    /// <param name="label"></param>
    private void UILabelStartCountUp(float from, float to, float time, float delayTime, UILabel label, DoCountUpFinish doCountFinishFuc, string str, bool isPlayVoice)
    {
        // Stores the callback in the shared field before starting, so it replaces any pending
        // callback.
        myDoCountFinish = doCountFinishFuc;
        StartCoroutine(CountUp(from, to, time, delayTime, label, str, isPlayVoice));
    }

    /// <summary>
    /// UILabel计数器
    /// </summary>
    /// <param name="from"></param>
    /// <param name="to"></param>
    /// <param name="time"></param>
    /// <param name="label"></param>
    private void UILabelStartCountUp(float from, float to, float time, float delayTime, UILabel label, string str, bool isPlayVoice)
    {
        StartCoroutine(CountUp(from, to, time, delayTime, label, str, isPlayVoice));
    }

    /// <summary>
    /// Waits delayTime seconds, then writes floored values interpolated from 'from' to 'to'. tp
    /// grows by 0.02 per frame rather than by elapsed time, so a time of 0.5 takes about 25 frames
    /// whatever the frame rate. Example: counting from 0 to 1500 with a time of 0.5 shows 300 when
    /// tp is 0.1.
    /// </summary>
    IEnumerator CountUp(float from, float to, float time, float delayTime, UILabel label, string str, bool isPlayVoice)
    {
        yield return new WaitForSeconds(delayTime);
        float nowNum = 0;
        float tp = 0;
        while (tp < time)
        {
            nowNum = Mathf.Lerp(from, to, tp / time);
            label.text = Mathf.FloorToInt(nowNum) + str;
            tp += 0.02f;
            yield return null;
        }
        // The final text is 'to' itself, so the label lands on the exact target even though the
        // loop stops before tp reaches time.
        label.text = to + str;
        if (isPlayVoice)
        {
            PlayVoice();
        }

        // The callback is cleared after use, so a later CountUp does not call it again.
        if (myDoCountFinish != null)
        {
            myDoCountFinish(to);
            myDoCountFinish = null;
        }
    }

    private void PlayVoice()
    {
        MusicManager.GetInstance().PlayUIAudio(14067);
    }

    /// <summary>
    /// 更新记录
    /// </summary>
    public void UpdateMineGrade()
    {
        n115_RedBagLabel.text = PlayerSession.getInstance().GetRedBagCount().ToString();
        // Shows the larger of this run's score and the stored MaxCount, without saving either.
        if (PlayerSession.getInstance().GetPlayScore() > PlayerSession.getInstance().PlayerInfo.MaxCount)
        {
            n115_HistoryHighScoreLable.text = "历史最高分：" + PlayerSession.getInstance().GetPlayScore();
        }
        else
        {
            n115_HistoryHighScoreLable.text = "历史最高分：" + PlayerSession.getInstance().PlayerInfo.MaxCount;
        }
    }

    /// <summary>
    /// 启动延时协程，用来刷新英雄icon
    /// </summary>
    /// <returns></returns>
    IEnumerator UpdateHeroIcon()
    {
        // Waits one frame before reading the hero and building the model.
        yield return null;
        HeroModel model = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
        ClothesModel configClothesModel = ConfigContext.GetInstance().GetClothesModelById(model.NowSelectClothesId);
        // The big icon comes from the selected hero's current clothes in the config.
        n115_HeroIcon.spriteName = configClothesModel.getBigIcon();
        //刷新模型
        int nowHeroId = PlayerSession.getInstance().selectHeroId;
        HeroModel pModel = PlayerSession.getInstance().GetHeroModelById(nowHeroId);
        ClothesModel clothesModel = ConfigContext.GetInstance().GetClothesModelById(pModel.NowSelectClothesId);
        GameObject prefab = GameAssetPool.GetInstance().GetPrefab(clothesModel.getClothesName(), clothesModel.getAssetPass());
        GameObjectUtil.DestroyChildren(heromodel);
        Transform heroObject = GameObjectUtil.InstantiateObject(prefab.transform);
        heroObject.transform.parent = heromodel;
        // The new model stays inactive while it is parented, given heromodel's layer and placed at
        // bestviewformodel's local position, rotation and scale; it is activated only afterwards.
        heroObject.gameObject.SetActive(false);
        int layer = heromodel.gameObject.layer;
       heroObject.gameObject.layer = layer;
        heroObject.transform.localPosition = bestviewformodel.localPosition;
        heroObject.transform.localRotation = bestviewformodel.localRotation;
        heroObject.transform.localScale = bestviewformodel.localScale;
        GameObjectUtil.CopyParentLayerToChildren(heroObject);
        heroObject.gameObject.SetActive(true);
        //调整到第二个动作，并放慢
        Animator heroAnim = heroObject.GetComponent<Animator>();
        // The prefab must carry an Animator on its root object. The model plays at half speed with
        // isDisplayVictory set.
        heroAnim.speed = 0.5f;
        heroAnim.SetBool("isDisplayVictory", true);
    }
}
