// The game's message hub and alerts, on the main menu built through the start's scene table.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts on the main menu, reached six seconds after loading the startup scene.
/// </summary>
public class UiTests : GameTest
{
	public UiTests()
	{
		Application.LoadLevel(SceneTable.StartupScene);
		Program.Run("wait 6");
	}

	[Fact]
	public void ALevelUpNotifiesTheMainMenuAndLessExpDoesNot()
	{
		// The name is set on the player info only; the label shows it once a level-up notifies the
		// menu.
		PlayerSession.getInstance().PlayerInfo.PlayerName = "Zed";
		PlayerInfo player = PlayerSession.getInstance().PlayerInfo;
		int level = player.PlayerLevel;
		// This adds one point less than the level's TotalMaxExp needs. For example, with a maximum
		// of 100 and 30 exp held, it adds 69 for a total of 99, and the level stays.
		PlayerSession.getInstance().SavePlayerLvAndExp(ConfigContext.GetInstance().GetPlayerLvModelByLv(level).TotalMaxExp - player.PlayerExp - 1);
		Assert.Equal(level, player.PlayerLevel);
		Assert.NotEqual("Zed", Label("n115_playerNickNameLabel"));

		// One more point reaches the threshold, so the level rises and the menu refreshes the
		// name.
		PlayerSession.getInstance().SavePlayerLvAndExp(1);
		Assert.Equal(level + 1, player.PlayerLevel);
		Assert.Equal("Zed", Label("n115_playerNickNameLabel"));
	}

	[Fact]
	public void OneKeyFullLevelAlertsOnAFullHeroAndAsksBillingOtherwise()
	{
		PlayerSession session = PlayerSession.getInstance();
		// A hero already at FullLv gets alert 12006 instead of a purchase.
		session.SaveHeroLevel(session.selectHeroId, session.FullLv, 5);
		BuyAndRechargeUtil.FullLvUp(UpgradeUIEnum.Main);
		Assert.Equal(ConfigContext.GetInstance().GetAlertTextById(12006).getText(), Object.FindObjectOfType<AlertComponent>().label.text);

		session.SaveHeroLevel(session.selectHeroId, 1, 3);
		Android.JavaActivity.BillingAnswer = "Success";
		try
		{
			BuyAndRechargeUtil.FullLvUp(UpgradeUIEnum.Main);
			// Two frames let the billing answer come back and the level-up be applied before the
			// checks; finally then sets the static answer back to "Fail".
			Engine.RunFrames(2);
		}
		finally
		{
			Android.JavaActivity.BillingAnswer = "Fail";
		}
		Assert.Equal(session.FullLv, session.GetHeroModelById(session.selectHeroId).Level);
		Assert.Equal(ConfigContext.GetInstance().GetAlertTextById(12003).getText(), Object.FindObjectOfType<AlertComponent>().label.text);
	}
}
