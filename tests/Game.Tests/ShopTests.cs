// The menu's shop as a player taps it: buying an item with gold, the luck draw, and a gift pack paid by SMS
// (the billing stand-in answers unpaid unless the test sets its answer).
using System.Linq;
using Android;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test starts on the menu after the six-second logo. BillingAnswer is static, so Dispose
/// sets it back to "Fail" before the base cleanup; without that, a test's "Success" would carry
/// into later tests.
/// </summary>
public class ShopTests : GameTest
{
	public ShopTests()
	{
		Application.LoadLevel(SceneTable.StartupScene);
		Program.Run("wait 6");
	}

	public override void Dispose()
	{
		JavaActivity.BillingAnswer = "Fail";
		base.Dispose();
	}

	[Fact]
	public void BuyingAnItemWithGoldTakesItsPriceAndAddsOneToItsCount()
	{
		Program.Run("tap n115_superMaketButton");
		Program.Run("wait 1");
		Item item = Program.FindActive("buyToolsButton").GetComponentInParent<Item>();
		Assert.Equal("0", item.count.text);
		Program.Run("tap buyToolsButton");
		Assert.Equal("1", item.count.text);
		// Gold starts at 4000, so one purchase leaves 4000 minus the item's price.
		Assert.Equal((4000 - item.price).ToString(), Label("goldCoinLabel"));
	}

	[Fact]
	public void ALuckDrawTakes888AndPaysTheDrawnPrizeButNotWithTooLittleGold()
	{
		int gold = Session.GoldCoinItemId;
		Program.Run("tap n115_superMaketButton");
		Program.Run("tap luckDrawPanelButton");
		// The saved amount is added to the count: 4000 + (887 - 4000) leaves 887 gold, one short
		// of the 888 a draw costs.
		Session.SaveItemCount(gold, 887 - 4000);
		Program.Run("tap openGoldBoxButton");
		Assert.Equal(887, Count(gold));
		// With too little gold the draw does nothing: the gold stays at 887 and no prize name is
		// shown.
		Assert.True(string.IsNullOrEmpty(Label("prizeGetNumberAndNameLabel")));

		// Adding 3113 brings the gold back to 4000.
		Session.SaveItemCount(gold, 4000 - 887);
		Program.Run("tap openGoldBoxButton");
		LuckDrawModel prize = ConfigContext.GetInstance().GetLuckDrawList().Single(m => m.getName() == Label("prizeGetNumberAndNameLabel"));
		// A prize is stored as "itemId,count". If the drawn item is gold itself, its count is
		// added on top of the 4000 - 888 that remain.
		string[] paid = prize.getPrize().Split(',');
		int item = int.Parse(paid[0]), count = int.Parse(paid[1]);
		Assert.Equal(4000 - 888 + (item == gold ? count : 0), Count(gold));
		Assert.Equal(item == gold ? 4000 - 888 + count : count, Count(item));
	}

	[Fact]
	public void AnUnpaidGiftPackGrantsNothingAndAPaidOneGrantsItsContents()
	{
		Program.Run("tap n204_TeShuYouHuiButton");
		Program.Run("tap awardButton");
		Program.Run("wait 1");
		// An unpaid pack leaves the starting counts of 4000, 0 and 0.
		Assert.Equal(4000, Count(Session.GoldCoinItemId));
		Assert.Equal(0, Count(Session.DiamondItemId));
		Assert.Equal(0, Count(Session.MengetItemId));

		JavaActivity.BillingAnswer = "Success";
		Program.Run("tap n204_TeShuYouHuiButton");
		Program.Run("tap awardButton");
		Program.Run("wait 1");
		// A paid pack adds 2000 gold to the 4000, plus 10 diamonds and 5 of the Menget item.
		Assert.Equal("6000", Label("goldCoinLabel"));
		Assert.Equal("10", Label("diamondLabel"));
		Assert.Equal(5, Count(Session.MengetItemId));
	}
}
