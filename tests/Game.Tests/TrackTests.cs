// The track pieces' own triggers, in runs from the menu: a piece's speed, the weighted draw of a piece list, the
// boss fight from its piece to its end by the missiles, and an activity that lays its pieces to its end.
using System.Linq;
using UnityEngine;
using Xunit;

public class TrackTests : GameTest
{
	private static HeroController Hero { get { return Session.heroController; } }

	public TrackTests()
	{
		Application.LoadLevel(SceneTable.StartupScene);
		Engine.RunSeconds(6);
		Session.SaveFirstPlayGame();
		Program.Run("tap selectHeroNext");
		Program.Run("tap selectHeroNext");
	}

	[Fact]
	public void TheHeroRunsAtThePiecesSpeed()
	{
		Program.Run("tap StartGameHandlerMenu");
		Engine.RunSeconds(10);
		Assert.Equal(ConfigContext.GetInstance().GetTileSpeedByTilesCount(1).getHeroSpeed(), Session.heroMoveController.getMoveSpeed());
	}

	[Fact]
	public void APieceListOfIdAndWeightEntriesDrawsEachByItsWeight()
	{
		TileSortModel sort = new TileSortModel();
		sort.setTiles("111,1;112,9");
		Assert.Equal(new[] { 111, 112 }, Enumerable.Range(0, 60).Select(i => sort.getTileId()).Distinct().OrderBy(id => id));
	}

	[Fact]
	public void TheBossOfPieceSixtyIsBeatenByMissilesThenItemsComeBack()
	{
		Program.Run("tap StartGameHandlerMenu");
		Engine.RunSeconds(8);
		Hero.heroHP = 1000;
		Assert.True(RunUntil(() => Hero.gameType == GameTypeEnum.Boss, 150));
		Assert.True(RunUntil(() => Hero.gameType == GameTypeEnum.Normal, 60));
		Assert.Equal(0, Session.BossHp);
		Engine.RunSeconds(10);
		Assert.Contains(Object.FindObjectsOfType<ItemSpawn>(), item => item.gameObject.activeInHierarchy && item.transform.position.z > Hero.transform.position.z);
	}

	[Fact]
	public void AnActivityLaysItsPiecesToItsEndAndShowsItsResult()
	{
		Program.Run("tap n115_challengeButtonActivityLevel");
		Program.Run("wait 1");
		Program.Run("tap startActivity");
		Engine.RunSeconds(8);
		Hero.heroHP = 1000;
		int activity = Session.NowActivityId, plays = Session.GetActivityModelById(activity).PlayTimes;
		Assert.True(RunUntil(() => PopViewGamePlayControl.getInstance().victoryPop.activeSelf, 60));
		Assert.True(Session.MapTileCount > ConfigContext.GetInstance().GetActivityById(activity).getEndTileCount());
		Assert.Equal(plays + 1, Session.GetActivityModelById(activity).PlayTimes);
		Assert.True(Hero.heroHP < 1000);
	}
}
