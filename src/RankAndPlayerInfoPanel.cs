/*
 * Drives a two-tab popup that switches between a rank list view and a player info view, tinting
 * the active tab button red and the other yellow. Button clicks are wired in Start through
 * UIEventListener. The stored rankListType decides how the popup closes. From the main menu it
 * hides through PanelController along with its black backdrop. After a game over it hides through
 * GamePlayPanelController and brings the game-over panel back.
 */
using UnityEngine;

public class RankAndPlayerInfoPanel : GameBasePanel
{

    public Transform closeButton;

    public Transform changePlayerNameButton;

    public UISprite rankListButton;

    public UISprite playerInfoBotton;

    public GameObject rankListGameObeject;

    public GameObject playerInfoGameObject;

    /// <summary>
    /// Holds the enum's zero value until UpdateRankListShowInfo sets it. For any value other than
    /// Main or GameOver, ClosePopup does nothing.
    /// </summary>
    private RankListUIType rankListType;

    void Start()
    {
        UIEventListener.Get(closeButton.gameObject).onClick += this.ClosePopupHandler;
        UIEventListener.Get(rankListButton.gameObject).onClick += this.ShowRankList;
        UIEventListener.Get(playerInfoBotton.gameObject).onClick += this.ShowPlayerInfo;
        UIEventListener.Get(changePlayerNameButton.gameObject).onClick += this.ChangePlayerNameHandler;
        
    }

    private void ShowRankList(GameObject go)
    {
		MusicManager.GetInstance ().PlayUIAudio (14024);
        rankListGameObeject.SetActive(true);
        playerInfoGameObject.SetActive(false);
        rankListButton.spriteName = "Player_RedButton";
        playerInfoBotton.spriteName = "Player_YellowButton";
    }

    private void ShowPlayerInfo(GameObject go)
    {
		MusicManager.GetInstance ().PlayUIAudio (14024);
        // The rename button is hidden when the popup was opened from the game-over flow and shown
        // otherwise.
        if (rankListType == RankListUIType.GameOver) {
            changePlayerNameButton.gameObject.SetActive(false);
        }
        else
        {
            changePlayerNameButton.gameObject.SetActive(true);
        }
        rankListGameObeject.SetActive(false);
        playerInfoGameObject.SetActive(true);
        rankListButton.spriteName = "Player_YellowButton";
        playerInfoBotton.spriteName = "Player_RedButton";
    }

    /// <summary>
    /// Stores the opening context first, because ShowPlayerInfo reads it to decide whether the
    /// rename button is visible. The popup then always opens on the player info tab.
    /// </summary>
    private void UpdateRankListShowInfo(RankListUIType type)
    {
        rankListType = type;
        playerInfoGameObject.SetActive(false);
        ShowPlayerInfo(rankListButton.gameObject);
    }

    private void ClosePopupHandler(GameObject go)
    {
		MusicManager.GetInstance ().PlayUIAudio (14024);
        ClosePopup();
    }

    private void ClosePopup()
    {
        switch (rankListType)
        {
            case RankListUIType.Main:
                PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.RankListPanel);
                PanelController.getInstance().HideBlackBackGround();
                break;
            case RankListUIType.GameOver:
                GamePlayPanelController.getInstance().HidePopup(GamePlayPanelController.GamePlayUIPanelEnum.RankListPanel);
                GamePlayPanelController.getInstance().DisplayPopup(GamePlayPanelController.GamePlayUIPanelEnum.GameOverPanel);
                break;
            default:
                break;
        }
    }

    private void ChangePlayerNameHandler(GameObject go)
    {
		MusicManager.GetInstance ().PlayUIAudio (14024);
        // Closes this popup through the path that matches rankListType, then opens the rename
        // popup and its black backdrop.
        ClosePopup();
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.RestNickName);
        PanelController.getInstance().ShowBlackBackGround();
    }




}
