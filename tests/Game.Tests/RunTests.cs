// The run (PlayGame scene), entered from the menu as a player does: the track streams, swipes steer the hero and
// coins raise the run's stars; then the rules the run rests on: obstacles and the shield, jumping and sliding, the
// magnet and double stars, death and revive, pause, and what the results screen saves. Items a test needs are put
// on the track ahead of the hero after the track's own (random) items are taken off.
using System.Linq;
using Android;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	private const int Coin = 3101, Stone = 3103, Barrier = 3105, MagnetPickup = 3201;
	private const float LeftLane = -1.65f;

	private static HeroController Hero { get { return Session.heroController; } }
	private static PopViewGamePlayControl Pops { get { return PopViewGamePlayControl.getInstance(); } }

	public override void Dispose()
	{
		JavaActivity.BillingAnswer = "Fail";
		base.Dispose();
	}

	private static void Tap(string name)
	{
		Tap(Program.FindActive(name));
	}

	private static void Tap(GameObject button)
	{
		UICamera.Click(button);
		Engine.RunFrames(1);
	}

	/// <summary>A player past the first-run guide turns the menu to the free hero and taps start; the camera intro
	/// and the 3-2-1 pass, and the hero runs in the middle lane under the player's control.</summary>
	private static void StartRun()
	{
		Application.LoadLevel(SceneTable.StartupScene);
		Engine.RunSeconds(6);
		Session.SaveFirstPlayGame();
		Tap("selectHeroNext");
		Tap("selectHeroNext");
		Tap("StartGameHandlerMenu");
		Engine.RunSeconds(8);
		Assert.Equal("PlayGame", Application.loadedLevelName);
		Assert.Equal(GameStatusEnum.Start, GamePlay.main.gameStatus);
	}

	/// <summary>A run as StartRun leaves it, with the track's own items put away.</summary>
	private static void StartClearRun()
	{
		StartRun();
		Session.itemController.DestroyAllItems();
	}

	/// <summary>An Item_Config item put on the track this far ahead of the hero, at lane x, as a track piece does.</summary>
	private static void Put(int itemId, float ahead, float x)
	{
		ItemModel model = ConfigContext.GetInstance().GetItemById(itemId);
		model.setPosition(new Vector3(x, 0.5f, Hero.transform.position.z + ahead));
		model.setRotation(Quaternion.identity);
		model.setParentSubId(0);
		Session.itemController.CreateItemOnSpawn(model);
	}

	private static void Die()
	{
		Hero.heroHP = 1;
		Put(Stone, 3f, Hero.transform.position.x);
		Engine.RunSeconds(0.5f);
	}

	[Fact]
	public void ARunFromTheMenuStreamsTheTrackChangesLaneOnASwipeAndCountsACoin()
	{
		StartRun();
		float farthest = Session.mapController.tileList.Max(t => t.transform.position.z);
		Engine.RunSeconds(4);
		Assert.True(Session.mapController.tileList.Max(t => t.transform.position.z) > farthest);

		EasyTouch.Swipe(EasyTouch.SwipeType.Left);
		Engine.RunSeconds(0.5f);
		Assert.Equal(LeftLane, Hero.transform.position.x, 2);

		int gold = Session.GetPlayGoldCoins(), stars = Session.GetBiaoXianFen();
		Put(Coin, 3f, LeftLane);
		Engine.RunSeconds(0.5f);
		Assert.True(Session.GetPlayGoldCoins() > gold);
		Assert.True(Session.GetBiaoXianFen() > stars);
	}

	[Fact]
	public void AnObstacleCostsOneHpAndAShieldTakesTheNextHitInstead()
	{
		StartClearRun();
		Put(Stone, 3f, 0f);
		Engine.RunSeconds(0.5f);
		Assert.Equal(2, Hero.heroHP);

		Engine.RunSeconds(2);
		Session.SaveItemCount(Session.ShieldItemId, 1);
		Tap("shieldButton");
		Assert.Equal(SkillStatus.SkillActive, Hero.shieldSkillStatus);
		Put(Stone, 3f, 0f);
		Engine.RunSeconds(0.5f);
		Assert.Equal(2, Hero.heroHP);
		Assert.Equal(SkillStatus.None, Hero.shieldSkillStatus);
	}

	[Fact]
	public void ASwipeUpJumpsAStoneAndASwipeDownSlidesUnderABarrier()
	{
		StartClearRun();
		EasyTouch.Swipe(EasyTouch.SwipeType.Up);
		Put(Stone, 4f, 0f);
		Engine.RunSeconds(1);
		Assert.Equal(3, Hero.heroHP);

		EasyTouch.Swipe(EasyTouch.SwipeType.Down);
		Put(Barrier, 3f, 0f);
		Engine.RunSeconds(1);
		Assert.Equal(3, Hero.heroHP);
	}

	[Fact]
	public void AMagnetPullsInCoinsFromAnotherLaneUntilItRunsOutAndDoubleStarsCountTwoACoin()
	{
		StartClearRun();
		int gold = Session.GetPlayGoldCoins();
		Put(Coin, 3f, -LeftLane);
		Engine.RunSeconds(0.5f);
		Assert.Equal(gold, Session.GetPlayGoldCoins());

		Put(MagnetPickup, 3f, 0f);
		Engine.RunSeconds(0.5f);
		Put(Coin, 3f, -LeftLane);
		Engine.RunSeconds(0.6f);
		Assert.Equal(gold + 1, Session.GetPlayGoldCoins());

		Session.SaveItemCount(Session.DoubleGoldCoinItemId, 1);
		Tap("doubleGoldCoinButton");
		Engine.RunSeconds(0.3f);
		Put(Coin, 3f, 0f);
		Engine.RunSeconds(0.6f);
		Assert.Equal(gold + 3, Session.GetPlayGoldCoins());

		Engine.RunSeconds(7);
		Assert.Equal(SkillStatus.None, Hero.magentSkillStatus);
	}

	[Fact]
	public void LosingTheLastHpEndsTheRunWithTheRevivePopAndOnlyAPaidReviveRunsOnFromTheMiddleLane()
	{
		StartClearRun();
		EasyTouch.Swipe(EasyTouch.SwipeType.Left);
		Engine.RunSeconds(0.5f);
		Die();
		Assert.Equal(HeroLiveStatus.Die, Hero.heroLiveStatus);
		Assert.Equal(GameStatusEnum.GameOver, GamePlay.main.gameStatus);
		Engine.RunSeconds(1.5f);
		Assert.True(Pops.revivePop.activeSelf);

		int gold = Session.GetPlayGoldCoins();
		GameObject relive = Pops.revivePop.GetComponent<NewRelivePanel>().reliveButton.gameObject;
		Tap(relive);
		Engine.RunFrames(2);
		Assert.True(Pops.revivePop.activeSelf);
		Assert.Equal(HeroLiveStatus.Die, Hero.heroLiveStatus);

		JavaActivity.BillingAnswer = "Success";
		Tap(relive);
		Engine.RunSeconds(3.5f);
		Assert.False(Pops.revivePop.activeSelf);
		Assert.Equal(HeroLiveStatus.Live, Hero.heroLiveStatus);
		Assert.Equal(GameStatusEnum.Start, GamePlay.main.gameStatus);
		Assert.Equal(3, Hero.heroHP);
		Assert.Equal(SkillStatus.SkillActive, Hero.shieldSkillStatus);
		Assert.Equal(gold + 1000, Session.GetPlayGoldCoins());
		float z = Hero.transform.position.z;
		Engine.RunSeconds(0.5f);
		Assert.True(Hero.transform.position.z > z);
		Assert.Equal(HeroOnRoadPosition.Middle, Session.heroMoveController.getHeroOnRoadPosition());
		Assert.Equal(0f, Hero.transform.position.x, 2);
	}

	[Fact]
	public void PauseStopsTheRunAndResumeRestartsItAfterTheCountdown()
	{
		StartRun();
		Tap("pauseButton");
		Assert.Equal(GameStatusEnum.Pause, GamePlay.main.gameStatus);
		Assert.True(Pops.everyDayDutyPop.activeSelf);
		float z = Hero.transform.position.z;
		Engine.RunSeconds(1);
		Assert.Equal(z, Hero.transform.position.z);

		Tap("continueGameButton");
		Assert.False(Pops.everyDayDutyPop.activeSelf);
		Engine.RunSeconds(3.1f);
		Assert.Equal(GameStatusEnum.Start, GamePlay.main.gameStatus);
		Engine.RunSeconds(0.5f);
		Assert.True(Hero.transform.position.z > z);
	}

	[Fact]
	public void TheResultsScreenBanksTheRunsStarsAndSavesTheBestScore()
	{
		StartClearRun();
		Put(Coin, 3f, 0f);
		Engine.RunSeconds(0.5f);
		int score = Session.GetPlayScore(), runGold = Session.GetPlayGoldCoins();
		int gold = Session.GetItemModelById(Session.GoldCoinItemId).getCount();
		Assert.True(score > 0);
		Die();
		Engine.RunSeconds(1.5f);
		Tap(Pops.revivePop.GetComponent<NewRelivePanel>().closeButton.gameObject);
		Assert.True(Pops.settlementPop.activeSelf);
		Assert.Equal(gold + runGold, Session.GetItemModelById(Session.GoldCoinItemId).getCount());

		Tap(Pops.settlementPop.GetComponent<N115_Settlement>().n115_CloseButton);
		Restart();
		Assert.Equal(score, PlayerSession.getInstance().PlayerInfo.MaxCount);
		Assert.Equal(gold + runGold, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount());
	}
}
