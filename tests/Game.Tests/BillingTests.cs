// Purchases go through the phone's Java side (the billing stand-in), which answers a frame later by a message
// to the AndroidSDKManager object; gift codes come back the same way (no cdkey unless a test sets one).
using Android;
using UnityEngine;
using Xunit;

public class BillingTests : GameTest
{
	/// <summary>
	/// Two frames after loading give the startup scene time to be in place before a test reads the
	/// session or config.
	/// </summary>
	public BillingTests()
	{
		Application.LoadLevel(SceneTable.StartupScene);
		Engine.RunFrames(2);
	}

	public override void Dispose()
	{
		// Setting the answer back to Fail keeps a Success left by one test from paying in a later
		// one; the unpaid top-up below relies on it.
		JavaActivity.BillingAnswer = "Fail";
		JavaActivity.GiftCodeAnswer = "";
		base.Dispose();
	}

	private static string AlertText()
	{
		AlertComponent alert = Object.FindObjectOfType<AlertComponent>();
		// Returns null when no alert is shown, so a missing alert fails the Equal check instead of
		// throwing.
		return alert == null ? null : alert.label.text;
	}

	[Fact]
	public void AnUnpaidTopUpGrantsNothingAndAPaidOneGrantsTheRechargeRow()
	{
		PlayerSession session = PlayerSession.getInstance();
		RechargeModel gems = ConfigContext.GetInstance().GetRechargeById(6002);
		int goldBefore = Count(session.GoldCoinItemId);
		int gemsBefore = Count(session.DiamondItemId);

		BuyAndRechargeUtil.Recharge(gems, true);
		// The billing answer comes back a frame later by message, so two frames run before
		// anything is checked.
		Engine.RunFrames(2);
		Assert.Equal(goldBefore, Count(session.GoldCoinItemId));
		Assert.Equal(gemsBefore, Count(session.DiamondItemId));
		// Alert 12008 is the one ConfigTests reads as "Top-up failed."; after a paid top-up, 12007
		// is expected instead.
		Assert.Equal(ConfigContext.GetInstance().GetAlertTextById(12008).getText(), AlertText());

		JavaActivity.BillingAnswer = "Success";
		BuyAndRechargeUtil.Recharge(gems, true);
		Engine.RunFrames(2);
		// Diamonds rise by the row's ItemNum, e.g. 50 for row 6002 as ConfigTests reads it.
		Assert.Equal(gemsBefore + gems.ItemNum, Count(session.DiamondItemId));
		Assert.Equal(ConfigContext.GetInstance().GetAlertTextById(12007).getText(), AlertText());
	}

	[Fact]
	public void ATypedGiftCodeGrantsNothingUnlessTheGiftServiceAnswersACdkey()
	{
		int starsBefore = Count(3010);
		// With GiftCodeAnswer empty, the service gives back no cdkey, so the typed code grants
		// nothing.
		Program.Run("giftcode star500");
		Assert.Equal(starsBefore, Count(3010));

		// Once the service answers this cdkey, the same typed code pays: 500 more of item 3010 and
		// clothes 95002 unlocked.
		JavaActivity.GiftCodeAnswer = "star500dress1";
		Program.Run("giftcode star500");
		Assert.Equal(starsBefore + 500, Count(3010));
		Assert.Equal(1, PlayerSession.getInstance().GetClothesModelById(95002).IsUnLock);
	}

	[Fact]
	public void BuyingWithTooLittleGoldSpendsNothingAndOffersTheSmallestTopUpThatCovers()
	{
		Program.Run("wait 6");
		int gold = Count(PlayerSession.getInstance().GoldCoinItemId);
		// Asking for 6000 more than is held fails and spends nothing; the top-up offered then must
		// show recharge_star2.
		Assert.False(BuyAndRechargeUtil.Buy(PlayerSession.getInstance().GoldCoinItemId, gold + 6000, null));
		Assert.Equal(gold, Count(PlayerSession.getInstance().GoldCoinItemId));
		Assert.Equal("recharge_star2", Program.FindActive("rechargeTips").GetComponent<RechargeUI>().iconSprite.spriteName);

		// Spending exactly the balance succeeds and leaves zero.
		Assert.True(BuyAndRechargeUtil.Buy(PlayerSession.getInstance().GoldCoinItemId, gold, null));
		Assert.Equal(0, Count(PlayerSession.getInstance().GoldCoinItemId));
	}
}
