// The start as a person uses it: typed commands, the screen printed as text.
using Xunit;

/// <summary>
/// Each test loads the startup scene and drives it with typed commands. Screen returns text with
/// "== scene" lines and lines of the form "label name: text".
/// </summary>
public class StartTests : GameTest
{
	public StartTests()
	{
		UnityEngine.Application.LoadLevel(SceneTable.StartupScene);
	}

	[Fact]
	public void TheLogoPassesAndTheMainMenuShowsItsLabels()
	{
		// Six seconds of game time carry the run past the logo to the menu.
		Program.Run("wait 6");
		string screen = Program.Screen();
		Assert.Contains("== scene Menu", screen);
		Assert.Contains("label goldCoinLabel: 4000", screen);
		Assert.Contains("label diamondLabel: 0", screen);
		Assert.Contains("label clickStart: ", screen);
	}

	[Fact]
	public void SigningInFromTheStartScreenPaysTheDaysRewardIntoTheGoldLabel()
	{
		Program.Run("wait 6");
		Program.Run("tap clickStart");
		Program.Run("wait 1");
		Assert.Contains("panel SignPop", Program.Screen());
		Program.Run("tap signInButton");
		Program.Run("wait 2");
		// The day-one reward of 500 is added to the starting 4000.
		Assert.Contains("label goldCoinLabel: 4500", Program.Screen());
		Assert.Equal(1, PlayerSession.getInstance().GetSignInModelByDay(1).IsSignIn);
	}

	[Fact]
	public void TheSecondShopRowIsTappedByItsNumber()
	{
		Program.Run("wait 6");
		Program.Run("tap n115_superMaketButton");
		Program.Run("wait 1");
		// "#2" picks the second active object with that name; gold going from 4000 to 3500 shows
		// that row costs 500.
		Program.Run("tap buyToolsButton#2");
		Assert.Contains("label goldCoinLabel: 3500", Program.Screen());
	}

	[Fact]
	public void TheExitButtonEndsTheRun()
	{
		Program.Run("wait 6");
		// Run returns false once the run has ended.
		Assert.False(Program.Run("tap sureQuitButton"));
	}

	[Fact]
	public void NoticesFromThePhoneShowBeforeTheSignIn()
	{
		// The notices are read during the wait, split at "|" into one label each. The variable is
		// cleared in finally so later tests start with no notices.
		System.Environment.SetEnvironmentVariable("GAME_NOTICES", "Maintenance at 22:00|New hero soon");
		try
		{
			Program.Run("wait 6");
		}
		finally
		{
			System.Environment.SetEnvironmentVariable("GAME_NOTICES", null);
		}
		Program.Run("tap clickStart");
		string screen = Program.Screen();
		Assert.Contains("label noticeDescLabel: Maintenance at 22:00", screen);
		Assert.Contains("label noticeDescLabel: New hero soon", screen);
		// Closing the notice panel brings up the sign-in pop.
		Program.Run("tap GongGaoButton");
		Program.Run("wait 1");
		Assert.Contains("panel SignPop", Program.Screen());
	}
}
