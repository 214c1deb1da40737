// The duty pop's claims (daily quests, the day's gold box, titles, achievements) and a challenge level's result,
// through the start's scene table: each button works only while the part holding it is shown.
using System.Linq;
using UnityEngine;
using Xunit;

public class DutyTests : GameTest
{
	/// <summary>
	/// Each test starts from a freshly loaded startup scene, with six seconds of game time to reach
	/// the menu.
	/// </summary>
	public DutyTests()
	{
		Application.LoadLevel(SceneTable.StartupScene);
		Program.Run("wait 6");
	}

	/// <summary>
	/// Clicks a button held by reference, then runs one frame so its handlers act before the next
	/// check; used where a button is found through a component rather than by name.
	/// </summary>
	private static void Tap(GameObject button)
	{
		UICamera.Click(button);
		Engine.RunFrames(1);
	}

	/// <summary>Progress that finishes that daily quest, as play reports it.</summary>
	private static void Finish(DailyQusetModel quest)
	{
		// The type pair and total come from the config row with the session quest's id; reporting
		// the whole total in one DoDailyQuest call finishes the quest.
		DailyQusetModel config = ConfigContext.GetInstance().GetDailyQuestModelById(quest.Id);
		DailyQuestController.GetInstance().DoDailyQuest(config.getBigType(), config.getSmallType(), config.getTotal());
	}

	private static void OpenDuty(string tab)
	{
		// challengeCloseButton is tapped first because the duty button works only while the part
		// holding it is shown; the one-second wait lets the chosen tab fill.
		Program.Run("tap challengeCloseButton");
		Program.Run("tap n115_dutyButton");
		Program.Run("tap " + tab);
		Program.Run("wait 1");
	}

	[Fact]
	public void ADailyQuestPaysOnlyOnceFinishedAndOnlyOnce()
	{
		DailyQusetModel quest = Session.GetDailyQuest3List()[0];
		// Only the first prize entry is checked; its item and amount come from the config row.
		int item = ConfigContext.GetInstance().GetDailyQuestModelById(quest.Id).getPrizeDic().Keys.First();
		int prize = ConfigContext.GetInstance().GetDailyQuestModelById(quest.Id).getPrizeDic()[item];
		int before = Count(item);
		OpenDuty("dailyQuestPanelButton");
		// Before any progress, no prize button is shown at all.
		Assert.Null(Program.FindActive("prize_Button"));

		Finish(quest);
		// The pop is opened again after finishing so its rows are redrawn with prize_Button.
		OpenDuty("dailyQuestPanelButton");
		Program.Run("tap prize_Button");
		// The second tap must pay nothing: the count rises by the prize just once and IsGetPrize
		// becomes 1.
		Program.Run("tap prize_Button");
		Assert.Equal(before + prize, Count(item));
		Assert.Equal(1, quest.IsGetPrize);
	}

	[Fact]
	public void TheDaysGoldBoxShowsTheQuestsDoneAndOpensFreeOnceWhenAllAreDone()
	{
		// Saving minus the current count brings gold to zero, e.g. 4000 held saves -4000, so the
		// box shown later is not paid from gold.
		Session.SaveItemCount(Session.GoldCoinItemId, -Count(Session.GoldCoinItemId));
		OpenDuty("dailyQuestPanelButton");
		Assert.Contains("label nowGoldBoxProgress: 0", Program.Screen());
		Program.Run("tap goldBoxTransform");
		// With no quest done, tapping the box leaves its pop hidden.
		Assert.False(PopViewCloseControl.GetInstance().goldBoxPanelEveryDuty.gameObject.activeSelf);

		// All of the day's quests are finished, and the label then reads 3.
		Session.GetDailyQuest3List().ForEach(Finish);
		OpenDuty("dailyQuestPanelButton");
		Assert.Contains("label nowGoldBoxProgress: 3", Program.Screen());
		Program.Run("tap goldBoxTransform");
		Assert.True(PopViewCloseControl.GetInstance().goldBoxPanelEveryDuty.gameObject.activeSelf);
		// After eight seconds the box pop has closed, the day's prize is marked as taken and
		// Time.timeScale is back at 1.
		Program.Run("wait 8");
		Assert.False(PopViewCloseControl.GetInstance().goldBoxPanelEveryDuty.gameObject.activeSelf);
		Assert.Equal(1, Session.PlayerInfo.IsGetDailyQuestPrize);
		Assert.Equal(1f, Time.timeScale);

		// A tap after claiming must not open the box again.
		Program.Run("tap goldBoxTransform");
		Assert.False(PopViewCloseControl.GetInstance().goldBoxPanelEveryDuty.gameObject.activeSelf);
	}

	[Fact]
	public void AnUnearnedTitleIsNotWornFromEitherScreenAndABoughtOneIs()
	{
		int worn = Session.PlayerInfo.NowTitleId;
		Program.Run("tap n115_playerInfoButton");
		Program.Run("wait 1");
		// Selecting an unearned title leaves the worn one unchanged and shows getTitlesPanel
		// instead.
		Program.Run("tap titleNotGetPrefab(Clone)/selectSpriteButton");
		Program.Run("wait 1");
		Assert.Equal(worn, Session.PlayerInfo.NowTitleId);
		Assert.NotNull(Program.FindActive("getTitlesPanel"));

		AchieveModel run = ConfigContext.GetInstance().GetAchieveById(10001);
		GetTitlesUI row = Object.FindObjectsOfType<GetTitlesUI>().First(r => r.titleDesc.text == run.getShowDesc());
		// The row for achievement 10001 is found by its show text; its select button is hidden
		// until titleJumpGameObject is tapped, after which selecting wears that title.
		Assert.False(row.titleSelectButton.gameObject.activeInHierarchy);
		Tap(row.titleJumpGameObject);
		Tap(row.titleSelectButton.gameObject);
		Assert.Equal(run.Id, Session.PlayerInfo.NowTitleId);
	}

	[Fact]
	public void AFinishedAchievementsClaimPaysOnceAndTheListMovesToTheNextOfItsChain()
	{
		AchieveModel first = ConfigContext.GetInstance().GetAchieveById(10001), next = ConfigContext.GetInstance().GetAchieveById(10002);
		// Reporting the achievement's parameter as run distance finishes 10001; the wait and
		// sureButton clear what that raises before gold is counted.
		AchievementController.getInstance().ChangeTotalRunDistanceAchieve(first.getParameter());
		Program.Run("wait 1");
		Program.Run("tap sureButton");
		int before = Count(Session.GoldCoinItemId);
		OpenDuty("achieveListPanelButton");
		Achieve row = Object.FindObjectsOfType<Achieve>().First(r => r.achieveDesc.text == first.getShowDesc());
		Tap(row.getPrizeButton.gameObject);
		// The second tap pays nothing: gold rises by 300 only once.
		Tap(row.getPrizeButton.gameObject);
		Assert.Equal(before + 300, Count(Session.GoldCoinItemId));
		Assert.Equal(1, Session.GetAchieveModelById(first.Id).IsGetPrize);
		// The same row then moves to 10002's text with its prize button hidden.
		Assert.Equal(next.getShowDesc(), row.achieveDesc.text);
		Assert.False(row.getPrizeButton.gameObject.activeInHierarchy);
	}

	/// <summary>The first challenge level, started from the menu with the free hero.</summary>
	private static void StartChallengeLevel()
	{
		// Marking the first game as played lets the menu start a normal run; two next taps reach
		// the free hero, then the level pop's start, one second apart, and eight seconds more for
		// the run to begin.
		Session.SaveFirstPlayGame();
		foreach (string button in new[] { "selectHeroNext", "selectHeroNext", "riskButton", "button", "riskLevelPop/startButton" })
		{
			Program.Run("tap " + button);
			Program.Run("wait 1");
		}
		Program.Run("wait 8");
	}

	[Fact]
	public void AFailedChallengeLevelOffersNoNextLevelAndAThreeStarOneEndsOnItsResult()
	{
		StartChallengeLevel();
		PopViewGamePlayControl pops = PopViewGamePlayControl.getInstance();
		RiskLevelSuccessPanel result = pops.riskLevelPop.GetComponent<RiskLevelSuccessPanel>();
		ItemModel stone = ConfigContext.GetInstance().GetItemById(3103);
		// A stone three units ahead in the hero's lane, with 1 HP left, ends the run on the hit.
		stone.setPosition(Session.heroController.transform.position + new Vector3(0f, 0.5f, 3f));
		stone.setRotation(Quaternion.identity);
		Session.heroController.heroHP = 1;
		Session.itemController.CreateItemOnSpawn(stone);
		Engine.RunSeconds(2);
		// Closing the revive pop without paying leads to the level's result, where a failed level
		// hides nextLevelButton.
		Tap(pops.revivePop.GetComponent<NewRelivePanel>().closeButton.gameObject);
		Assert.True(pops.riskLevelPop.activeSelf);
		Assert.False(result.nextLevelButton.gameObject.activeInHierarchy);

		Tap(result.onceAgainFailButton.gameObject);
		Program.Run("wait 8");
		// With the counted value set to 1000, the level is won five seconds later: nextLevelButton
		// shows and 15001 is saved with three stars.
		RiskLevelController.GetInstance().SetValueCount(1000);
		Engine.RunSeconds(5);
		// The panel is read again after the retry rather than reusing the first reference.
		result = PopViewGamePlayControl.getInstance().riskLevelPop.GetComponent<RiskLevelSuccessPanel>();
		Assert.True(result.nextLevelButton.gameObject.activeInHierarchy);
		Assert.Equal(3, Session.GetRiskLevelModelById(15001).StarCount);
		// The hero node ends turned 180 degrees from identity, compared at zero decimal places.
		Assert.Equal(180f, Quaternion.Angle(Quaternion.identity, Session.heroController.heroNode.localRotation), 0);
	}

	[Fact]
	public void HomeFromTheChallengeLevelsPauseGoesBackToTheMenu()
	{
		StartChallengeLevel();
		// Pause, then home from a challenge level, must be back on the Menu scene after three
		// seconds.
		Program.Run("tap pauseButton");
		Program.Run("tap homeButton");
		Program.Run("wait 3");
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
