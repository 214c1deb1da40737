/*
 * Runs the failure panel's retry and home buttons and plays the failure sound. Start wires both
 * buttons through UIEventListener, and OnEnable plays the fail clip each time the panel is shown.
 * Both handlers unpause GamePlay, set Time.timeScale back to 1 and play the button sound before
 * switching scenes through LoadingController. Retry restarts PlayGame with the same activity; home
 * saves the score and loads Menu after a short delay.
 */
using UnityEngine;

public class ActivityFalurePanel : MonoBehaviour
{
    public Transform homeButton; 
    public Transform onceAgainButton;
	void Start () {

        UIEventListener.Get(homeButton.gameObject).onClick += HomeButtonButtonHandler;
        UIEventListener.Get(onceAgainButton.gameObject).onClick += OnceAgainButtonHandler;
	}

    void OnEnable()
    {
        PlayVoice();
    }

    void OnceAgainButtonHandler(GameObject go)
    {
        // Read before the session resets below and written back after them, so the restarted game
        // keeps the same activity id.
        int actID = PlayerSession.getInstance().NowActivityId;
        GamePlay.main.GamePause(false);
        Time.timeScale = 1f;
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);

        PlayerSession.getInstance().PlayGameTimes++;
        // Hero order counts from one and the index from zero, so a hero with order 3 gives
        // CurrentHeroIndex 2.
        PlayerSession.getInstance().CurrentHeroIndex = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId).getOrder() - 1;
        GameObject.Find("LoadingData").transform.parent = null;
        PlayerSession.getInstance().ResetSessionData();
        PlayerSession.getInstance().ResetDataInStarNewGame();
        PlayerSession.getInstance().NowActivityId = actID;
        SpecialSkillController.GetInstance().ChangeActiveSkill(PlayerSession.getInstance().selectHeroId);
        LoadingController.Instance.SwitchLevel("PlayGame", false);

        //添加數據統計 每日進入boss關次數
        DataEyeEvent.GetInstance().EverydayEnterBossLevelTimes();
    }

    void HomeButtonButtonHandler(GameObject go)
    {
        GamePlay.main.GamePause(false);
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PlayerSession.getInstance().IsFromGamePlayToMainMenu = true;
        Time.timeScale = 1f;
        PlayerSession.getInstance().heroMoveController.RestartGamePlay();

        // The play score is read and saved here, before ResetSessionData runs.
        PlayerSession.getInstance().SavePlayerMaxCountAndTotalCount(PlayerSession.getInstance().GetPlayScore());
        PlayerSession.getInstance().ResetSessionData();
        // Invoke counts scaled time, so timeScale must already be 1 for the Menu switch to come
        // 0.3 s later.
        Invoke("LoadLevel", 0.3f);

    }

    void LoadLevel()
    {
        LoadingController.Instance.SwitchLevel("Menu", false);
    }
    public void PlayVoice()
    {
        if (PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1)
        {
            AudioClip fail = GameAssetPool.GetInstance().GetAudioClip((int)AudioTypeEnum.Fail);
            MusicManager.GetInstance().PlayAudio(fail);
        }
    }
}
