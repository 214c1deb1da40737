/*
 * Tab bar for the award popup, with three tabs: ranking list, achievements and player status.
 * Start wires each button's click. Each tab handler asks AwardPopupPanelController to show its own
 * panel and hide the other two. It then gives its own button the selected sprite and the other
 * buttons their plain sprites. The close handler hides the popup, its black background and the
 * achievement panel.
 */
using UnityEngine;

public class AwardPopupPanel : GameBasePanel
{
		public Transform closeMenu;
		public Transform ranklistButton;
		public Transform achieveButton;
		public Transform playerStausButton;

		/// <summary>
		/// Handlers are attached in Start, so all four Transform fields must be assigned by then.
		/// </summary>
		void Start ()
		{
				UIEventListener.Get (closeMenu.gameObject).onClick += ClosePopupHandler;
				UIEventListener.Get (ranklistButton.gameObject).onClick += ShowRankingListHandler;
				UIEventListener.Get (achieveButton.gameObject).onClick += ShowAchieveHandler;
				UIEventListener.Get (playerStausButton.gameObject).onClick += ShowPlayerStausHandler;
		}

		// 点击关闭成就面板处理
		void ClosePopupHandler (GameObject go)
		{
				MusicManager.GetInstance ().PlayUIAudio (14024);
				PanelController.getInstance ().HidePopup (PanelController.UIPanelEnum.AwardMenuPanel);
				PanelController.getInstance ().HideBlackBackGround ();
				// HidePanel returns false and does nothing if that panel has never been created.
				AwardPopupPanelController.getInstance ().HidePanel (AwardPopupPanelController.UIPanelEnum.AchievePanel);
		}

		void ShowRankingListHandler (GameObject go)
		{
				MusicManager.GetInstance ().PlayUIAudio (14024);
				// ShowPanel instantiates the ranking panel the first time it is needed and
				// reactivates the cached copy after that.
				AwardPopupPanelController.getInstance ().ShowPanel (AwardPopupPanelController.UIPanelEnum.RankingListPanel);
				AwardPopupPanelController.getInstance ().HidePanel (AwardPopupPanelController.UIPanelEnum.AchievePanel);
				AwardPopupPanelController.getInstance ().HidePanel (AwardPopupPanelController.UIPanelEnum.PlayerStauePanel);
				// Each handler sets all three button sprites, so only the pressed tab ever shows a
				// selected sprite.
				ranklistButton.gameObject.GetComponent<UISprite> ().spriteName = "RanklistSelected";
				achieveButton.gameObject.GetComponent<UISprite> ().spriteName = "AcheivementButton";
				playerStausButton.gameObject.GetComponent<UISprite> ().spriteName = "PlayerStaus";
		}

		void ShowAchieveHandler (GameObject go)
		{
				MusicManager.GetInstance ().PlayUIAudio (14024);
				AwardPopupPanelController.getInstance ().ShowPanel (AwardPopupPanelController.UIPanelEnum.AchievePanel);
				AwardPopupPanelController.getInstance ().HidePanel (AwardPopupPanelController.UIPanelEnum.RankingListPanel);
				AwardPopupPanelController.getInstance ().HidePanel (AwardPopupPanelController.UIPanelEnum.PlayerStauePanel);
				// The achievement tab's plain sprite is named "AcheivementButton" in the other
				// handlers, and that spelling must match the atlas.
				achieveButton.gameObject.GetComponent<UISprite> ().spriteName = "AchievementSelected";
				ranklistButton.gameObject.GetComponent<UISprite> ().spriteName = "Ranklist";
				playerStausButton.gameObject.GetComponent<UISprite> ().spriteName = "PlayerStaus";
		}

		void ShowPlayerStausHandler (GameObject go)
		{
				MusicManager.GetInstance ().PlayUIAudio (14024);
				AwardPopupPanelController.getInstance ().ShowPanel (AwardPopupPanelController.UIPanelEnum.PlayerStauePanel);
				AwardPopupPanelController.getInstance ().HidePanel (AwardPopupPanelController.UIPanelEnum.RankingListPanel);
				AwardPopupPanelController.getInstance ().HidePanel (AwardPopupPanelController.UIPanelEnum.AchievePanel);
				playerStausButton.gameObject.GetComponent<UISprite> ().spriteName = "PlayerStausSelected";
				achieveButton.gameObject.GetComponent<UISprite> ().spriteName = "AcheivementButton";
				ranklistButton.gameObject.GetComponent<UISprite> ().spriteName = "Ranklist";
		}

	
}
