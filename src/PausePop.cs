/*
 * Drives the in-game pause popup, whose three buttons go home, open the SuperMaket pop or resume.
 * Each time the popup is enabled it rebuilds a list of today's daily quests. Going home takes one
 * of two paths depending on NowRiskLevelId and then loads the Menu scene 0.3 seconds later through
 * Invoke. The quest list is built by a coroutine that adds one row per frame and repositions the
 * grid at the end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class PausePop : MonoBehaviour {

    public GameObject homeButton;
    public GameObject superMaketButton;
    public GameObject continueGameButton;
    public Transform panelParent;
    public GameObject dailyQuestPrefab;



    void Awake()
    {
        UIEventListener.Get(homeButton).onClick += HomeButtonHandler;
        UIEventListener.Get(superMaketButton).onClick += SuperMaketButtonHandler;
        UIEventListener.Get(continueGameButton).onClick += ContinueGameButtonHandler;
    }

    void HomeButtonHandler(GameObject go)
    {
        // When NowRiskLevelId is 0, scores are saved, session data is reset and analytics are
        // sent. Otherwise the risk level state is reset, the flag for returning to the menu is
        // set, and the music object is unparented and its transform reset.
        if (RiskLevelController.GetInstance().NowRiskLevelId == 0)
        {
            PlayerSession.getInstance().IsFromGamePlayToMainMenu = true;
            MusicManager.GetInstance().OpenAllAudioSource();
            MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
            Time.timeScale = 1;
            PlayerSession.getInstance().heroMoveController.RestartGamePlay();
            PlayerSession.getInstance().SavePlayerMaxCountAndTotalCount(PlayerSession.getInstance().GetPlayScore());
            PlayerSession.getInstance().SavePlayerTodayHighScore(PlayerSession.getInstance().GetPlayScore());
            PlayerSession.getInstance().ResetSessionData();
            DataEyeEvent.GetInstance().BackHomeOnPausePopPlayerCount();

            //续命记录
            if (PlayerSession.getInstance().IsReviveTimes > 1)
            {
                DataEyeEvent.GetInstance().ContinueUseReviveTimes(PlayerSession.getInstance().IsReviveTimes);
            }
            // Only revive counts above 1 are reported, and the counter is cleared whether or not
            // it was reported.
            PlayerSession.getInstance().IsReviveTimes = 0;
        }
        else
        {
            RiskLevelController.GetInstance().ResetData();
            RiskLevelController.GetInstance().NowRiskLevelId = 0;
            RiskLevelController.GetInstance().isFromGameplayToMenu = true;
            Time.timeScale = 1;
            MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
            MusicManager.GetInstance().GetMusicGameObject().transform.parent = null;
            MusicManager.GetInstance().GetMusicGameObject().transform.position = Vector3.zero;
            MusicManager.GetInstance().GetMusicGameObject().transform.rotation = Quaternion.identity;
            MusicManager.GetInstance().GetMusicGameObject().transform.localScale = Vector3.zero;
            
        }
        // Both branches set Time.timeScale to 1 before this. Invoke runs on scaled time, so with a
        // time scale of 0 the delayed LoadLevel call would not fire.
        Invoke("LoadLevel", 0.3f);

              
    }

    void LoadLevel()
    {
		LoadingController.Instance.SwitchLevel("Menu", false);
    }
    void SuperMaketButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        // The pause popup hides itself and records IsShowPause in the session before
        // PopViewGamePlayControl opens the SuperMaket pop.
        gameObject.SetActive(false);
        PlayerSession.getInstance().IsShowPause = true;
        PopViewGamePlayControl.getInstance().ShowSuperMaketPop();

    }

    void ContinueGameButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PopViewGamePlayControl.getInstance().CloseEveryDayDutyPop();
        PopViewGamePlayControl.getInstance().StartCountDownTime();
    }
    void OnEnable()
    {

        // The rows are rebuilt on every enable, so each opening of the popup reflects the current
        // daily quest list.
        GameObjectUtil.DestroyChildren(panelParent);
        var models = DailyQuestController.GetInstance().GetTodayDailyQuest();
        StartCoroutine(UpdateModel(models));
    }

    IEnumerator UpdateModel(List<DailyQusetModel> models)
    {
        // One frame passes before the first row and one after each created row. The UIGrid is
        // repositioned only after the loop ends.
        yield return null;
        for (int i = 0; i < models.Count; i++)
        {
            GameObject go = CreatePrefab();
            if (go != null)
            {
                go.transform.parent = panelParent;
                go.transform.localScale = Vector3.one;
                go.SetActive(true);
                // Each row receives the session's quest model together with the config model that
                // has the same Id.
                DailyQusetModel cModel = ConfigContext.GetInstance().GetDailyQuestModelById(models[i].Id);
                go.GetComponent<DailyQuestUI>().ChangeUI(models[i],cModel );

                yield return null;
            }
        }
        panelParent.GetComponent<UIGrid>().Reposition();
    }

    GameObject CreatePrefab()
    {
        GameObject instantiate = Instantiate(dailyQuestPrefab) as GameObject;
        return instantiate;
    }
}
