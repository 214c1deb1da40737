/*
 * Runs the special activity that the player session has selected. Start loads the activity's
 * config and seeds session state for its type. GetFinishInfo reports when the run has passed the
 * activity's end tile. EndActivity switches the camera, makes the hero invincible, records the
 * result and clears the items. The instance is a lazily created singleton rather than a component,
 * so Start must be called by other code; GetFinishInfo and the prize saving read the model that
 * Start loads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public         class ActivityController  
{
    private int nowActivityId;
    private ActivityModel model;            
    public ActivityTypeEnum type;
    private DateTime startTime;
    private DateTime currentTime;

    private  static ActivityController _instance = null;
    public static ActivityController GetInstance()
    {
        if (_instance == null)
        {
            _instance = new ActivityController();
        }
        return _instance;
    }

    private int condiction_distance;
    private int condiction_count;
    private int condiction_time;

    public void Start()
    {
        nowActivityId = PlayerSession.getInstance().NowActivityId;
        // An id of 0 means no activity, and the session's finish flag is then left untouched.
        if (nowActivityId != 0) 
        {
            PlayerSession.getInstance().IsFinishActivity = false;
            StartAcitvity();
        }else{
            return;
        }

    }

    private void StartAcitvity()
    {
        model = ConfigContext.GetInstance().GetActivityById(nowActivityId);
         // The run starts at the activity's configured tile count and is not yet a victory.
         PlayerSession.getInstance().MapTileCount = model.getStartTileCount();
         PlayerSession.getInstance().IsVictory = false;


        // The risk level type number is cast straight to ActivityTypeEnum to pick the setup
        // branch.
        type = (ActivityTypeEnum)model.getRiskLevelType();

        switch (type)
        {
            case ActivityTypeEnum.DuoBiZhangAiWu:
                break;
            case ActivityTypeEnum.ShiYongDaoJu:
                break;
            case ActivityTypeEnum.BiaoXianFenTiaoZhan:
                break;
            case ActivityTypeEnum.HTLChallenge:
                // Both fields start from the same configured complete value.
                PlayerSession.getInstance().CompleteValue = model.getCompleteValue();
                PlayerSession.getInstance().RemainTime = model.getCompleteValue();
                break;
            case ActivityTypeEnum.ChengYuShouJi:
                // Builds one list of the random greeting values followed by every greeting text
                // id: values 5 and 7 with text ids 1 and 2 give 5, 7, 1, 2. Both order counters
                // restart at 0.
                List<int> valueList = new List<int>();
                List<GreetingValueModel> randomGreetingValueList1 = ConfigContext.GetInstance().getRandomGreetingValueList();
                PlayerSession.getInstance().GreetingValueModelForActivity = randomGreetingValueList1;
                PlayerSession.getInstance().SetChengYuCollectionStatue();

                for (int i = 0; i < randomGreetingValueList1.Count; i++)
                {
                    valueList.Add(randomGreetingValueList1[i].GreetingValue);
                }
                List<GreetingTextModel> greetingTextModelList = ConfigContext.GetInstance().GetGreetingTextModelList();
                for (int i = 0; i < greetingTextModelList.Count; i++)
                {
                    valueList.Add(greetingTextModelList[i].getId());
                }
                PlayerSession.getInstance().ChengYuValueList = new List<int>();

                PlayerSession.getInstance().ChengYuValueList = valueList;
                PlayerSession.getInstance().ChengYuItemOrder = 0;
                PlayerSession.getInstance().ChengYuOrder = 0;
                break;
            case ActivityTypeEnum.None:
                break;
            default:
                break;
        }

    }


    public bool GetFinishInfo()
    {
        // True only once the tile count strictly exceeds the end count: with an end of 50, a count
        // of 50 gives false and 51 gives true. Needs the model that StartAcitvity sets.
        if (PlayerSession.getInstance().MapTileCount > model.getEndTileCount())
        {
            return true;
        }
            
        return false;

    }
    public void EndActivity()
    {
        CameraController.Instance.cameraPoint.setCameraMoveType(CameraMoveType.Activity);
		PlayerSession.getInstance().heroController.setInvincibleSkill(true);
		PlayerSession.getInstance().IsFinishActivity = true;

        switch (type)
        {
            case ActivityTypeEnum.DuoBiZhangAiWu:
                SaveActivityPrize();
                GamePlayPanelController.getInstance().OnActivityFinish(true);
                break;
            case ActivityTypeEnum.ShiYongDaoJu:
                SaveActivityPrize();
                GamePlayPanelController.getInstance().OnActivityFinish(true);
                break;
            case ActivityTypeEnum.BiaoXianFenTiaoZhan:
                SaveActivityPrize();
                GamePlayPanelController.getInstance().OnActivityFinish(true);
                break;
            case ActivityTypeEnum.HTLChallenge:
                SaveActivityPrize();
                GamePlayPanelController.getInstance().OnActivityFinish(true);

                DataEyeEvent.GetInstance().BossLevelRunTime((int)GamePlay.main.bossLevelGameTime());

                break;
            // Only this type can fail: the finish and the saved play count happen only if the
            // collection status holds; otherwise the failure pop shows.
            case ActivityTypeEnum.ChengYuShouJi:


                //判断次数是否满足
                if (PlayerSession.getInstance().GetChengYuCollectionStatue())
                {
                    GamePlayPanelController.getInstance().OnActivityFinish(true);

                    SaveActivityPrize();
                }
                else
                {
                    PopViewGamePlayControl.getInstance().ShowFailurePop();
                }
                break;
            case ActivityTypeEnum.None:
                break;
            default:
                break;
        }
        // Runs for every type, None included, after the per-type handling.
        DisableActivityItems();
    }

    private void DisableActivityItems()
    {
        PlayerSession.getInstance().itemController.DestroyAllItems();
    }

    private void SaveActivityPrize()
    {
        if (model == null)
        {
            Debug.Log("activity model is null");
            return;
        }
        //Save times+1
        ActivityModel activityModel = PlayerSession.getInstance().GetActivityModelById(model.getId());
        // Reads the session's copy of this activity and stores its play count plus one.
        PlayerSession.getInstance().ChangeActivityPlayTimesById(model.getId(), activityModel.PlayTimes + 1);
    }
}
