/*
 * Pause popup. Each enable refreshes the score, gold coin and distance labels from the session,
 * showing double icons when GoldCoinStep is 2. Continue hides the popup and starts the resume
 * countdown. Home saves the score records, resets the session and loads the Menu scene after a
 * short delay.
 */
using UnityEngine;

public class PausePanel : GameBasePanel
{
    /// <summary>
    /// 继续游戏按钮
    /// </summary>
    public Transform continueButton;

    /// <summary>
    /// HOME
    /// </summary>
    public Transform homeButton;

    /// <summary>
    /// 双倍金币精灵
    /// </summary>
    public UISprite doubleGoldCoinSprite;

    /// <summary>
    /// 双倍分数
    /// </summary>
    public UISprite doubleScoreSprite;

    /// <summary>
    /// 分数
    /// </summary>
    public UILabel scoreLabel;

    /// <summary>
    /// 对接金币
    /// </summary>
    public UILabel coldCoinLabel;

    /// <summary>
    /// 走过的距离
    /// </summary>
    public UILabel distanceLabel;


    void Start()
    {
        UIEventListener.Get(continueButton.gameObject).onClick += ContinueButtonHandler;
        UIEventListener.Get(homeButton.gameObject).onClick += HomeButtonButtonHandler;
    }

    void OnEnable()
    {
        UpdateScoreLabel(PlayerSession.getInstance().GetPlayScore());
        UpdateCoinGoldLabel(PlayerSession.getInstance().GetPlayGoldCoins());
        UpdateDistanceLabel(PlayerSession.getInstance().PlayDistance);
    }

    /// <summary>
    /// 继续游戏
    /// </summary>
    /// <param name="go"></param>
    void ContinueButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().OpenAllAudioSource();
        MusicManager.GetInstance().PlayUIAudio(14024);
		GamePlayPanelController.getInstance ().HidePopup (GamePlayPanelController.GamePlayUIPanelEnum.PausePanel);
        // The popup is hidden first; the resume countdown then runs through
        // GamePlayPanelController.
        GamePlayPanelController.getInstance().StartCountDown();
    }

    /// <summary>
    /// 返回HOME
    /// </summary>
    /// <param name="go"></param>
    void HomeButtonButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().OpenAllAudioSource();
        MusicManager.GetInstance().PlayUIAudio(14024);
        // The Invoke below follows scaled time, so Time.timeScale is set to 1 first; LoadLevel
        // would not fire while it is 0.
        Time.timeScale = 1;
        PlayerSession.getInstance().heroMoveController.RestartGamePlay();
        // The session score is read and saved before ResetSessionData runs.
        PlayerSession.getInstance().SavePlayerMaxCountAndTotalCount(PlayerSession.getInstance().GetPlayScore());
        PlayerSession.getInstance().SavePlayerTodayHighScore(PlayerSession.getInstance().GetPlayScore());
        PlayerSession.getInstance().ResetSessionData();
        Invoke("LoadLevel", 0.3f);
    }
    
    private void LoadLevel()
    {

        LoadingController.Instance.SwitchLevel("Menu");
    }
    
    /// <summary>
    /// 更新分数 -- 明确分数显示素材（金币图片 or　文字）
    /// </summary>
    /// <param name="count"></param>
    public void UpdateScoreLabel(int count)
    {
        // Both double icons follow GoldCoinStep; only the value 2 shows them.
        if (PlayerSession.getInstance().GoldCoinStep == 2)
            {

                doubleScoreSprite.gameObject.SetActive(true);
            }
            else
            {
                doubleScoreSprite.gameObject.SetActive(false);
            }
        scoreLabel.text = count.ToString();
    }
    /// <summary>
    /// 更新对接币
    /// </summary>
    /// <param name="count"></param>
    public void UpdateCoinGoldLabel(int count)
    {
       
        if (PlayerSession.getInstance().GoldCoinStep == 2)
        {

            doubleGoldCoinSprite.gameObject.SetActive(true);
        }
        else
        {
            doubleGoldCoinSprite.gameObject.SetActive(false);
        }
        coldCoinLabel.text = count.ToString();
    }

    public void UpdateDistanceLabel(int count)
    {
        distanceLabel.text = count.ToString();
    }
}
