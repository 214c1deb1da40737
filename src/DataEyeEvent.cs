/*
 * Every public method forwards to Send under an event id equal to its own name, so the log line
 * names the call that made it. Parameters become the values text: numbers and enums are turned to
 * text (an enum by its member name) and several parameters are joined by single spaces in
 * parameter order. Events with no parameters pass an empty values string. The only state is the
 * shared instance, which callers reach through GetInstance.
 */
using UnityEngine;

/// <summary>
/// The game's analytics events. The DataEye SDK's event calls are not part of this build (its
/// stand-in DCAgent has only onPause/onResume), so each event is written as one Debug line:
/// "DataEye &lt;event&gt;: &lt;values&gt;".
/// </summary>
public class DataEyeEvent
{
	/// <summary>
	/// Holds no data of its own beyond being the one object every caller shares.
	/// </summary>
	private static DataEyeEvent instance = null;

	/// <summary>
	/// Creates the object on the first call and returns that same object on every later call.
	/// </summary>
	public static DataEyeEvent GetInstance()
	{
		if (instance == null)
		{
			instance = new DataEyeEvent();
		}
		return instance;
	}

	/// <summary>
	/// With empty values the line ends right after the colon and space, e.g. "DataEye BoxBuyTimes:
	/// ".
	/// </summary>
	void Send(string eventId, string values)
	{
		Debug.Log("DataEye " + eventId + ": " + values);
	}

	public void BackHomeOnPausePopPlayerCount() { Send("BackHomeOnPausePopPlayerCount", string.Empty); }
	public void BossLevelFailureTimes() { Send("BossLevelFailureTimes", string.Empty); }
	public void BossLevelRunTime(int time) { Send("BossLevelRunTime", time.ToString()); }
	public void BoxBuyTimes() { Send("BoxBuyTimes", string.Empty); }
	public void BuyEachItemOnPausePopDistribute(ItemTypeStaticEnum itemType) { Send("BuyEachItemOnPausePopDistribute", itemType.ToString()); }
	public void BuyItemOnPausePop() { Send("BuyItemOnPausePop", string.Empty); }
	public void ContinueGameTimes() { Send("ContinueGameTimes", string.Empty); }
	public void ContinueUseReviveTimes(int times) { Send("ContinueUseReviveTimes", times.ToString()); }
	public void EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum hero) { Send("EachRoleClickUnclockButtonAndCansoleButtonPlayerCount", hero.ToString()); }
	/// <summary>
	/// For hero H at level 3, values is "H 3", with the enum written by its member name.
	/// </summary>
	public void EachRoleLevelDistribute(HeroTypeEnum hero, int level) { Send("EachRoleLevelDistribute", hero + " " + level); }
	public void EndlessLevelEnterTimes() { Send("EndlessLevelEnterTimes", string.Empty); }
	public void EndlessLevelRunDistanceDistribute(int distance) { Send("EndlessLevelRunDistanceDistribute", distance.ToString()); }
	public void EndlessLevelRunDistanceOnPausePop(int distance) { Send("EndlessLevelRunDistanceOnPausePop", distance.ToString()); }
	public void EverydayEnterBossLevelTimes() { Send("EverydayEnterBossLevelTimes", string.Empty); }
	public void EverydayFirstTimeEnterEndlessLevelPlayerCount() { Send("EverydayFirstTimeEnterEndlessLevelPlayerCount", string.Empty); }
	public void FinishBossLevelPlayerCount() { Send("FinishBossLevelPlayerCount", string.Empty); }
	public void FirstTimeEnterEndlessLevelPlayerCount() { Send("FirstTimeEnterEndlessLevelPlayerCount", string.Empty); }
	public void GoldBoxProduceCount() { Send("GoldBoxProduceCount", string.Empty); }
	public void GuideEvent(GuideEnum guide, bool isFinish) { Send("GuideEvent", guide + " " + isFinish); }
	/// <summary>
	/// The seven fields are told apart only by position, so they appear in the parameter order:
	/// way, item type, name, count, bought count, money, reason.
	/// </summary>
	public void ItemStatistics(ItemStatisticalWayEnum way, ItemTypeStaticEnum itemType, string itemName, int num, int buyItemCount, VirtualMoneyEnum money, ItemStatisticalReasonEnum reason) { Send("ItemStatistics", way + " " + itemType + " " + itemName + " " + num + " " + buyItemCount + " " + money + " " + reason); }
	public void LiBaoClickCount(LiBaoZhuFuEnum liBaoZhuFu) { Send("LiBaoClickCount", liBaoZhuFu.ToString()); }
	public void LiBaoCloseClickCount(LiBaoZhuFuEnum liBaoZhuFu) { Send("LiBaoCloseClickCount", liBaoZhuFu.ToString()); }
	public void LiBaoMainMenuClickCount(LiBaoZhuFuEnum liBaoZhuFu) { Send("LiBaoMainMenuClickCount", liBaoZhuFu.ToString()); }
	public void MenuButtonClickCount(MenuButtonEnum button) { Send("MenuButtonClickCount", button.ToString()); }
	public void PlayerAlertNameTimes(int times) { Send("PlayerAlertNameTimes", times.ToString()); }
	public void RchargeSuccessAndFailTimes(RechargeSuccessAndFail result) { Send("RchargeSuccessAndFailTimes", result.ToString()); }
	/// <summary>
	/// float.ToString uses the current culture, so the decimal separator in the logged price can
	/// differ between devices.
	/// </summary>
	public void RealConsumeEvent(float price) { Send("RealConsumeEvent", price.ToString()); }
	public void RechargeStatistics(int id) { Send("RechargeStatistics", id.ToString()); }
	public void SuperReviveTimes() { Send("SuperReviveTimes", string.Empty); }
	public void UnClockConditionDistribute(HeroTypeEnum hero, UnlockConditionEnum condition) { Send("UnClockConditionDistribute", hero + " " + condition); }
	public void UnClockHero(HeroTypeEnum hero) { Send("UnClockHero", hero.ToString()); }
	public void UnLockClothes(string clothesName) { Send("UnLockClothes", clothesName); }
	/// <summary>
	/// Achieve passes the item's count read after SaveItem as total, so it already includes
	/// itemCount. An id cast to VirtualMoneyEnum that matches no member is written as its number.
	/// </summary>
	public void VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum sourceType, VirtualMoneyReason reason, VirtualMoneyEnum money, int itemCount, int total) { Send("VirtualMonetaryProduceStatistics", sourceType + " " + reason + " " + money + " " + itemCount + " " + total); }
}
