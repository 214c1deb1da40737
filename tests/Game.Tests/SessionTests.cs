// The player's saved state: PlayerSession over EncryptedPlayerPrefs over the PlayerPrefs file.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets a fresh engine and its own PlayerPrefs folder from GameTest, and Restart rebuilds
/// the session over that same folder, so whatever a test saves before a Restart is read back from
/// the file afterwards.
/// </summary>
public class SessionTests : GameTest
{
	/// <summary>
	/// Looks the session up again on every call, so after Restart it reads the new instance rather
	/// than one held from before.
	/// </summary>
	private static int Gold()
	{
		return PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount();
	}

	[Fact]
	public void AFreshSessionStartsWithTheFirstRunValuesAndTheStartingGrantComesOnce()
	{
		// Before the startup scene has run, the session holds its defaults: the "2010/01/01" date,
		// the first-init flag at 1 and no gold.
		Assert.Equal("2010/01/01", PlayerSession.getInstance().PlayerInfo.OldDateStr);
		Assert.Equal(1, PlayerSession.getInstance().PlayerInfo.IsFirstInitGame);
		Assert.Equal(0, Gold());

		Application.LoadLevel(SceneTable.StartupScene);
		// Five seconds of game time let the startup scene finish its first-run work, which grants
		// the 4000 gold and replaces the default date.
		Engine.RunSeconds(5);
		Assert.Equal(4000, Gold());
		Assert.NotEqual("2010/01/01", PlayerSession.getInstance().PlayerInfo.OldDateStr);

		Restart();
		Application.LoadLevel(SceneTable.StartupScene);
		Engine.RunSeconds(5);
		// Running the startup scene again after a restart leaves gold at 4000, because the
		// first-init flag is now saved as 0 and the grant is skipped.
		Assert.Equal(4000, Gold());
		Assert.Equal(0, PlayerSession.getInstance().PlayerInfo.IsFirstInitGame);
	}

	[Fact]
	public void SavedChangesAreReadBackByANewSession()
	{
		PlayerSession.getInstance().SaveItemCount(PlayerSession.getInstance().GoldCoinItemId, 1000);
		Assert.True(BuyAndRechargeUtil.Buy(PlayerSession.getInstance().GoldCoinItemId, 150, null));
		PlayerSession.getInstance().SaveHaveSignInByDay(1);
		PlayerSession.getInstance().SaveSignInCount(1);
		PlayerSession.getInstance().SaveHeroUnlockInfoById(1002);

		Restart();
		// The test saved 1000 gold and the buy cost 150, so the new session reads 1000 - 150 =
		// 850.
		Assert.Equal(850, Gold());
		Assert.Equal(1, PlayerSession.getInstance().GetSignInModelByDay(1).IsSignIn);
		// Day 2 was never saved, so it reads as not signed in.
		Assert.Equal(0, PlayerSession.getInstance().GetSignInModelByDay(2).IsSignIn);
		Assert.Equal(1, PlayerSession.getInstance().PlayerInfo.SignInDays);
		Assert.Equal(1, PlayerSession.getInstance().GetHeroModelById(1002).IsUnLock);
	}

	[Fact]
	public void AValueChangedBehindTheChecksumReadsAsTheDefault()
	{
		PlayerSession.getInstance().SaveDateInfo("2026/12/14");
		PlayerSession.getInstance().SaveSignInCount(3);
		// This write goes straight to PlayerPrefs under the date's key and skips the session's
		// save path, so after the restart the date falls back to its default while the sign-in
		// count, saved normally, still reads 3.
		PlayerPrefs.SetString("oldDateStr", "2030/01/01");

		Restart();
		Assert.Equal("2010/01/01", PlayerSession.getInstance().PlayerInfo.OldDateStr);
		Assert.Equal(3, PlayerSession.getInstance().PlayerInfo.SignInDays);
	}

	private static string DaysAgo(int days)
	{
		System.DateTime day = System.DateTime.Now.AddDays(-days);
		// Month and day are not zero-padded here, unlike the "2010/01/01" default.
		return day.Year + "/" + day.Month + "/" + day.Day;
	}

	[Fact]
	public void ANewDayCountsTheDaysSinceTheLastStartAndOpensTheMissedDaysForMakeUp()
	{
		PlayerSession session = PlayerSession.getInstance();
		session.SaveDateInfo(DaysAgo(3));
		session.SaveSignInCount(2);
		session.SaveHaveSignInByDay(1);
		session.SaveToDayHaveSignIn(1);

		Application.LoadLevel(SceneTable.StartupScene);
		Engine.RunSeconds(5);
		// The two saved sign-in days plus the three days since the last start give 5. Today's
		// sign-in flag is reset to 0, and only day 2, which was missed, is open for make-up: day 1
		// is already signed and day 5 is today.
		Assert.Equal(5, session.PlayerInfo.SignInDays);
		Assert.Equal(0, session.PlayerInfo.IsSignIn);
		Assert.Equal(0, session.GetSignInModelByDay(1).IsCanBuQian);
		Assert.Equal(1, session.GetSignInModelByDay(2).IsCanBuQian);
		Assert.Equal(0, session.GetSignInModelByDay(5).IsCanBuQian);

		// The same day again changes nothing.
		Restart();
		Application.LoadLevel(SceneTable.StartupScene);
		Engine.RunSeconds(5);
		// A second start on the same day adds no days, so the count stays at 5.
		Assert.Equal(5, PlayerSession.getInstance().PlayerInfo.SignInDays);
	}

	[Fact]
	public void AMissedDaysMakeUpFromTheSignInPopTakesItsGemsAndPaysThatDaysPrize()
	{
		PlayerSession session = PlayerSession.getInstance();
		session.SaveDateInfo(DaysAgo(3));
		session.SaveSignInCount(2);
		// These five gems are all the make-up spends, so none are left afterwards.
		session.SaveItemCount(session.DiamondItemId, 5);

		Application.LoadLevel(SceneTable.StartupScene);
		Program.Run("wait 6");
		Program.Run("tap clickStart");
		Program.Run("wait 1");
		// Single throws unless exactly one row is labelled as day 2.
		SignList dayTwo = Object.FindObjectsOfType<SignList>().Single(s => s.signDay.text == "第2天");
		UICamera.Click(dayTwo.buQianInfoTransform.gameObject);
		Program.Run("tap buQianButton");
		Assert.Equal(0, session.GetItemModelById(session.DiamondItemId).getCount());
		// Day 2's prize is one of item 3002.
		Assert.Equal(1, session.GetItemModelById(3002).getCount());
		Assert.Equal(1, session.GetSignInModelByDay(2).IsSignIn);
	}

	[Fact]
	public void ANewPlayersFirstDayCountsOneWhateverTheGapAndStartsTheWeekAfresh()
	{
		// Only a sign-in mark is saved, with no date, so the last-start date is still the default.
		// The first day still counts as 1, and day 3's mark is cleared.
		PlayerSession.getInstance().SaveHaveSignInByDay(3);
		Restart();
		Application.LoadLevel(SceneTable.StartupScene);
		Engine.RunSeconds(5);
		Assert.Equal(1, PlayerSession.getInstance().PlayerInfo.SignInDays);
		Assert.Equal(0, PlayerSession.getInstance().GetSignInModelByDay(3).IsSignIn);
	}
}
