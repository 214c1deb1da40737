// The main menu as a player taps it: the hero carousel and start, unlocking a hero and changing outfits,
// the upgrade pop, and the settings.
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Each test begins on the menu six seconds after loading, with the carousel on its first hero.
	/// </summary>
	public MenuTests()
	{
		Application.LoadLevel(SceneTable.StartupScene);
		Program.Run("wait 6");
	}

	private static int Gold()
	{
		return Session.GetItemModelById(Session.GoldCoinItemId).getCount();
	}

	[Fact]
	public void TheCarouselTurnsToTheNextHeroAndStartOnALockedOneOpensTheUnlockPop()
	{
		Assert.Equal("Lilia's Coat", Label("heroNameLabel"));
		Program.Run("tap selectHeroNext");
		Assert.Equal("Moya's Robe", Label("heroNameLabel"));

		// Start on a locked hero opens the unlock pop and stays on Menu rather than loading the
		// run.
		Program.Run("tap StartGameHandlerMenu");
		Program.Run("wait 2");
		Assert.Contains("panel PopUnlockHeroPanel (unClockRole)", Program.Screen());
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void AHeroPaidInStarsUnlocksAndASecondOutfitsIconPutsItOn()
	{
		// 30000 gold less the unlock price must leave the 4000 asserted, so unlocking hero 1003
		// costs 26000.
		Session.SaveItemCount(Session.GoldCoinItemId, 30000);
		Program.Run("tap StartGameHandlerMenu");
		Program.Run("tap unClockRole/n115_unlockButton");
		Assert.Equal(1, Session.GetHeroModelById(1003).IsUnLock);
		Assert.Equal(4000, Gold());
		Assert.Equal("升    级", Label("n115_unlockLabel"));

		// Two next taps reach hero 1001, and its last clothes icon puts on outfit 95002.
		Program.Run("tap selectHeroNext");
		Program.Run("tap selectHeroNext");
		Program.Run("wait 1");
		UICamera.Click(Object.FindObjectsOfType<ClothesIconUI>().Last().changeClothesButton.gameObject);
		Program.Run("wait 2");
		Assert.Equal(95002, Session.GetHeroModelById(1001).NowSelectClothesId);
		Assert.Equal("Festival Dress", Label("heroNameLabel"));
	}

	[Fact]
	public void TheUpgradePopRaisesTheLevelAndASkillForGoldAndOffersATopUpWhenShort()
	{
		Program.Run("tap selectHeroNext");
		Program.Run("tap selectHeroNext");
		Program.Run("tap n115_unlockButton");
		Program.Run("tap levelUpButton");
		Assert.Equal(2, Session.GetHeroModelById(1001).Level);
		Assert.Equal(2000, Gold());

		// Gold going from 2000 to 1000 makes the skill step cost 1000.
		Program.Run("tap skillLvUpButton");
		Program.Run("wait 1");
		Program.Run("tap buyButton");
		HeroModel hero = Session.GetHeroModelById(1001);
		// The four skill levels are summed, so the check holds whichever skill the buy raised.
		Assert.Equal(5, hero.MagentLv + hero.ShieldLv + hero.PaperAirPlaneLv + hero.ScoreAdditionLv);
		Assert.Equal(1000, Gold());

		// With 1000 left, a second level-up fails: the level stays 2, gold is unchanged and
		// rechargeTips shows.
		Program.Run("tap heroLvUpButton");
		Program.Run("tap levelUpButton");
		Assert.Equal(2, Session.GetHeroModelById(1001).Level);
		Assert.Equal(1000, Gold());
		Assert.NotNull(Program.FindActive("rechargeTips"));
	}

	[Fact]
	public void MusicAndVoiceOffAreKeptAfterARestart()
	{
		Assert.True(MusicManager.GetInstance().bgAudioSource.isPlaying);
		Program.Run("tap settingButton");
		Program.Run("tap onOffMusicButton");
		Program.Run("tap onOffVoiceButton");

		// After a restart and reload, both off settings are read back from PlayerInfo and the
		// background music is not playing.
		Restart();
		Application.LoadLevel(SceneTable.StartupScene);
		Program.Run("wait 6");
		Assert.Equal(0, Session.PlayerInfo.IsPlayAudio);
		Assert.Equal(0, Session.PlayerInfo.IsPlayVoice);
		Assert.False(MusicManager.GetInstance().bgAudioSource.isPlaying);
	}
}
