// What a run lays and counts beyond coins, in runs from the menu: the greeting card's words and its prize, the
// pillars a challenge level of jumps counts, and the metres run that the distance achievements and quests show.
using System.Linq;
using UnityEngine;
using Xunit;

public class CollectTests : GameTest
{
	private const int Stone = 3103, Runner = 31002;

	private static HeroController Hero { get { return Session.heroController; } }

	public CollectTests()
	{
		Application.LoadLevel(SceneTable.StartupScene);
		Engine.RunSeconds(6);
		Session.SaveFirstPlayGame();
		Program.Run("tap selectHeroNext");
		Program.Run("tap selectHeroNext");
	}

	private static int Stars()
	{
		return Session.GetItemModelById(Session.GoldCoinItemId).getCount();
	}

	/// <summary>The run started from the menu (or the level's pop), the hero kept alive.</summary>
	private static void StartRun(string button)
	{
		Program.Run("tap " + button);
		Program.Run("wait 8");
		Hero.heroHP = 1000;
	}

	/// <summary>Pause, home, and the duty pop on that tab.</summary>
	private static void HomeToDuty(string tab)
	{
		Program.Run("tap pauseButton");
		Program.Run("tap homeButton");
		Program.Run("wait 3");
		Program.Run("tap n115_dutyButton");
		Program.Run("tap " + tab);
		Program.Run("wait 1");
	}

	[Fact]
	public void ARunsWordsFillTheGreetingCardWhosePrizePaysOnce()
	{
		StartRun("StartGameHandlerMenu");
		Assert.True(RunUntil(() => Session.IsFinishGreetingCollection(), 250));
		Engine.RunSeconds(1);
		string[] words = Session.GetGreetingValueList().Select(w => ConfigContext.GetInstance().GetGreetingTextModelById(w.GreetingValue).getText()).ToArray();
		Assert.Contains("label wordLabels3: " + words[3], Program.Screen());

		HomeToDuty("greetingPanelButton");
		Assert.Contains("label leaveNumLabel: 0", Program.Screen());
		int stars = Stars();
		Program.Run("tap prize_GetButton");
		Program.Run("tap prize_GetButton");
		Assert.Equal(stars + 500, Stars());
		Assert.Contains("label leaveNumLabel: 4", Program.Screen());
	}

	[Fact]
	public void TheHighJumperLevelCountsOnlyPillarsJumpedAndIsWonWithItsFirstStar()
	{
		Session.SaveRiskLevelIsUnlockOrIsFinishById(15004, true);
		Program.Run("tap riskButton");
		Program.Run("wait 1");
		Program.Run("tap button#4");
		Program.Run("wait 1");
		StartRun("riskLevelPop/startButton");
		Session.itemController.DestroyAllItems();
		ItemModel stone = ConfigContext.GetInstance().GetItemById(Stone);
		stone.setRotation(Quaternion.identity);
		for (int i = 0; i < 6; i++)
		{
			// The first pillar is run into, the others jumped.
			if (i > 0)
			{
				EasyTouch.Swipe(EasyTouch.SwipeType.Up);
			}
			stone.setPosition(Hero.transform.position + new Vector3(0f, 0.5f, 4f));
			Session.itemController.CreateItemOnSpawn(stone);
			Engine.RunSeconds(1);
			Assert.Equal(i, RiskLevelController.GetInstance().GetValueCountCount());
		}

		Hero.heroHP = 1;
		stone.setPosition(Hero.transform.position + new Vector3(0f, 0.5f, 3f));
		Session.itemController.CreateItemOnSpawn(stone);
		Engine.RunSeconds(2);
		Program.Run("tap closeButton");
		Assert.True(PopViewGamePlayControl.getInstance().riskLevelPop.activeSelf);
		Assert.Equal(1, Session.GetRiskLevelModelById(15004).StarCount);
	}

	[Fact]
	public void AMinutesRunShowsItsMetresInTheWalkerAchievementAndTheDistanceQuest()
	{
		// The day's quests, drawn again until they hold the distance one.
		while (!Session.GetDailyQuest3List().Exists(quest => quest.Id == Runner))
		{
			Session.ResetDailyQuest();
		}
		DailyQuestController.GetInstance().InitDailyQuestList();
		StartRun("StartGameHandlerMenu");
		float start = Hero.transform.position.z - Session.PlayDistance;
		Engine.RunSeconds(60);
		int metres = Session.PlayDistance;
		Assert.InRange(Hero.transform.position.z - start, metres - 1, metres + 1);

		HomeToDuty("dailyQuestPanelButton");
		string runner = ConfigContext.GetInstance().GetDailyQuestModelById(Runner).getName();
		Assert.Equal(metres.ToString(), Object.FindObjectsOfType<DailyQuestUI>().First(row => row.dailyQuestName.text == runner).progress_NowCount.text);
		Program.Run("tap achieveListPanelButton");
		Program.Run("wait 1");
		// More than the Walker's 1000 m: it is finished, and its claim shows the next of the chain at the metres run.
		Achieve walker = Object.FindObjectsOfType<Achieve>().First(row => row.achieveName.text == "Walker");
		Assert.Equal("1000/1000", walker.achieveProgress.text);
		UICamera.Click(walker.getPrizeButton.gameObject);
		Assert.Equal(metres + "/5000", walker.achieveProgress.text);
	}
}
