// The run (PlayGame scene), entered from the menu as a player does: the track streams, swipes steer the hero,
// coins raise the run's stars; obstacles, shield, magnet, double stars, death and revive, pause, the results.
using System.Linq;
using Android;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	private static PlayerSession Session { get { return PlayerSession.getInstance(); } }
	private static HeroController Hero { get { return Session.heroController; } }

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

	/// <summary>A player past the first-run guide picks the free hero in the menu and taps start; the camera intro
	/// and the 3-2-1 pass, and the hero runs in the middle lane under the player's control.</summary>
	private void StartRun()
	{
		NetworkUtil.HTTP_SERVER_URL = "http://127.0.0.1:9/";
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

	/// <summary>The track's own items taken off, so only the ones a test puts down are in the way.</summary>
	private static void ClearTrack()
	{
		Session.itemController.DestroyAllItems();
	}

	/// <summary>An Item_Config item put on the track this far ahead of the hero, at lane x.</summary>
	private static void Put(int itemId, float ahead, float x)
	{
		ItemModel model = ConfigContext.GetInstance().GetItemById(itemId);
		model.setPosition(new Vector3(x, 0.5f, Hero.transform.position.z + ahead));
		model.setRotation(Quaternion.identity);
		model.setParentSubId(0);
		Session.itemController.CreateItemOnSpawn(model);
	}

	private const int Coin = 3101, Stone = 3103, MagnetPickup = 3201;

	[Fact]
	public void ARunFromTheMenuStreamsTheTrackChangesLaneOnASwipeAndCountsACoin()
	{
		StartRun();
		float farthest = Session.mapController.tileList.Max(t => t.transform.position.z);
		Engine.RunSeconds(4);
		Assert.True(Session.mapController.tileList.Max(t => t.transform.position.z) > farthest);

		EasyTouch.Swipe(EasyTouch.SwipeType.Left);
		Engine.RunSeconds(0.5f);
		Assert.Equal(-1.65f, Hero.transform.position.x, 2);

		int gold = Session.GetPlayGoldCoins(), stars = Session.GetBiaoXianFen();
		Put(Coin, 3f, -1.65f);
		Engine.RunSeconds(0.5f);
		Assert.True(Session.GetPlayGoldCoins() > gold);
		Assert.True(Session.GetBiaoXianFen() > stars);
	}

	[Fact]
	public void AnObstacleCostsOneHpAndAShieldTakesTheNextHitInstead()
	{
		StartRun();
		ClearTrack();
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
	public void AMagnetPullsInACoinFromAnotherLaneAndDoubleStarsCountTwoACoin()
	{
		StartRun();
		ClearTrack();
		int gold = Session.GetPlayGoldCoins();
		Put(Coin, 3f, 1.65f);
		Engine.RunSeconds(0.5f);
		Assert.Equal(gold, Session.GetPlayGoldCoins());

		Put(MagnetPickup, 3f, 0f);
		Engine.RunSeconds(0.5f);
		Assert.Equal(SkillStatus.SkillActive, Hero.magentSkillStatus);
		Put(Coin, 3f, 1.65f);
		Engine.RunSeconds(0.6f);
		Assert.Equal(gold + 1, Session.GetPlayGoldCoins());

		Session.SaveItemCount(Session.DoubleGoldCoinItemId, 1);
		Tap("doubleGoldCoinButton");
		Engine.RunSeconds(0.3f);
		Put(Coin, 3f, 0f);
		Engine.RunSeconds(0.6f);
		Assert.Equal(gold + 3, Session.GetPlayGoldCoins());
	}

	[Fact]
	public void LosingTheLastHpEndsTheRunWithTheRevivePopAndOnlyAPaidReviveRunsOn()
	{
		StartRun();
		ClearTrack();
		Hero.heroHP = 1;
		Put(Stone, 3f, 0f);
		Engine.RunSeconds(0.5f);
		Assert.Equal(HeroLiveStatus.Die, Hero.heroLiveStatus);
		Assert.Equal(GameStatusEnum.GameOver, GamePlay.main.gameStatus);
		Engine.RunSeconds(1.5f);
		GameObject revivePop = PopViewGamePlayControl.getInstance().revivePop;
		Assert.True(revivePop.activeSelf);

		int gold = Session.GetPlayGoldCoins();
		Tap(revivePop.GetComponent<NewRelivePanel>().reliveButton.gameObject);
		Engine.RunFrames(2);
		Assert.True(revivePop.activeSelf);
		Assert.Equal(HeroLiveStatus.Die, Hero.heroLiveStatus);

		JavaActivity.BillingAnswer = "Success";
		Tap(revivePop.GetComponent<NewRelivePanel>().reliveButton.gameObject);
		Engine.RunSeconds(3.5f);
		Assert.False(revivePop.activeSelf);
		Assert.Equal(HeroLiveStatus.Live, Hero.heroLiveStatus);
		Assert.Equal(GameStatusEnum.Start, GamePlay.main.gameStatus);
		Assert.Equal(3, Hero.heroHP);
		Assert.Equal(SkillStatus.SkillActive, Hero.shieldSkillStatus);
		Assert.Equal(gold + 1000, Session.GetPlayGoldCoins());
		float z = Hero.transform.position.z;
		Engine.RunSeconds(0.5f);
		Assert.True(Hero.transform.position.z > z);
	}

	[Fact]
	public void PauseStopsTheRunAndResumeRestartsItAfterTheCountdown()
	{
		StartRun();
		Tap("pauseButton");
		Assert.Equal(GameStatusEnum.Pause, GamePlay.main.gameStatus);
		Assert.True(PopViewGamePlayControl.getInstance().everyDayDutyPop.activeSelf);
		float z = Hero.transform.position.z;
		Engine.RunSeconds(1);
		Assert.Equal(z, Hero.transform.position.z);

		Tap("continueGameButton");
		Assert.False(PopViewGamePlayControl.getInstance().everyDayDutyPop.activeSelf);
		Engine.RunSeconds(3.1f);
		Assert.Equal(GameStatusEnum.Start, GamePlay.main.gameStatus);
		Engine.RunSeconds(0.5f);
		Assert.True(Hero.transform.position.z > z);
	}

	[Fact]
	public void TheResultsScreenBanksTheRunsStarsAndSavesTheBestScore()
	{
		StartRun();
		ClearTrack();
		Put(Coin, 3f, 0f);
		Engine.RunSeconds(0.5f);
		int score = Session.GetPlayScore(), runGold = Session.GetPlayGoldCoins();
		int gold = Session.GetItemModelById(Session.GoldCoinItemId).getCount();
		Assert.True(score > 0);
		Hero.heroHP = 1;
		Put(Stone, 3f, 0f);
		Engine.RunSeconds(2);
		Tap(PopViewGamePlayControl.getInstance().revivePop.GetComponent<NewRelivePanel>().closeButton.gameObject);
		Assert.True(PopViewGamePlayControl.getInstance().settlementPop.activeSelf);
		Assert.Equal(gold + runGold, Session.GetItemModelById(Session.GoldCoinItemId).getCount());

		Tap(PopViewGamePlayControl.getInstance().settlementPop.GetComponent<N115_Settlement>().n115_CloseButton);
		Restart();
		Assert.Equal(score, PlayerSession.getInstance().PlayerInfo.MaxCount);
		Assert.Equal(gold + runGold, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount());
	}
}
