// Table rows the code looks up by id or name: the locked-hero rotation of the menu, the luck draw's prize
// pictures, and the weighted draw's range.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts on the menu, six seconds after loading the startup scene.
/// </summary>
public class TableRowTests : GameTest
{
	public TableRowTests()
	{
		Application.LoadLevel(SceneTable.StartupScene);
		Program.Run("wait 6");
	}

	[Fact]
	public void TheSixthReturnToTheMenuTurnsTheCarouselToTheLastLockedHero()
	{
		PlayerSession session = PlayerSession.getInstance();
		for (int id = 1001; id <= 1006; id++)
		{
			session.SaveHeroUnlockInfoById(id);
		}
		// With heroes 1001 to 1006 unlocked and a sixth play counted, reloading the menu should
		// turn the carousel to hero 1008.
		session.PlayGameTimes = 6;
		Application.LoadLevel("Menu");
		Program.Run("wait 1");
		Assert.Equal(1008, session.selectHeroId);
	}

	[Fact]
	public void ALuckDrawShowsTheDrawnPrizesPicture()
	{
		Program.Run("tap n115_superMaketButton");
		Program.Run("tap luckDrawPanelButton");
		Program.Run("tap openGoldBoxButton");
		Program.Run("wait 3");
		GoldBoxPrizeList prizes = Object.FindObjectOfType<GoldBoxPrizeList>();
		string[] pictures = { "xingXing", "baoShi", "xiChenQi", "huDun", "feiXingQi", "shuangBeiXingXing", "weiJing", "linDang", "yiFu", "shouHua" };
		// GetField finds each public picture field by name, and exactly one of the ten may be
		// active.
		Assert.Single(pictures, name => ((GameObject)typeof(GoldBoxPrizeList).GetField(name).GetValue(prizes)).activeSelf);
	}

	[Fact]
	public void TheWeightedDrawReachesItsLastWeightAndNeverAWeightOfNought()
	{
		List<LuckDrawModel> table = ConfigContext.GetInstance().GetLuckDrawList();
		// With every weight at 0 except rows 9012 and 9013 at 1 each, and a total weight of 2,
		// only those two rows can be drawn.
		table.ForEach(row => row.setWeight(0));
		table.First(row => row.Id == 9012).setWeight(1);
		table.First(row => row.Id == 9013).setWeight(1);
		PlayerSession.getInstance().TotalWeight = 2;
		HashSet<int> drawn = new HashSet<int>();
		// Across 40 draws both rows must appear. A row with weight 0 must never appear, and the
		// last weight must still be reachable.
		for (int i = 0; i < 40; i++)
		{
			BuyAndRechargeUtil.RandomLuckDrawPrize(id => drawn.Add(id), false);
		}
		Assert.Equal(new[] { 9012, 9013 }, drawn.OrderBy(id => id));
	}
}
