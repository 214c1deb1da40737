/// <summary>
/// The player's saved profile. PlayerSession fills it key by key from EncryptedPlayerPrefs, and
/// JSONUtil writes every public property to JSON by reflection and reads it back by name. The
/// "Is" flags are ints (0/1), and the *String properties carry lists already turned into JSON.
/// Strings start empty, since JSONUtil cannot write a null property.
/// </summary>
public class PlayerInfo
{
	/// <summary>
	/// Each private field backs one public property below, the same name with a capital first
	/// letter, and the class keeps no other state. With no constructor, a new PlayerInfo holds 0 in
	/// every int and the empty string in every string until PlayerSession or JSONUtil sets them.
	/// </summary>
	private string achieveString = string.Empty;
	private string activityString = string.Empty;
	private int buyDoubleGoldCoinItemCount;
	private int buyMangetItemCount;
	private int buyMixItemsCount;
	private int buyShieldItemCount;
	private int buyWingItemCount;
	private string clothesString = string.Empty;
	private int collectionCount;
	private string customParameters = string.Empty;
	private int gameTimesCount;
	private string heroInfoString = string.Empty;
	/// <summary>
	/// The flag fields start at 0. A profile that is never filled or read back therefore reports
	/// every flag as 0.
	/// </summary>
	private int isBuyCunZhangZhuFu;
	private int isBuyYangYangFuZhuang;
	private int isBuyZhiZunDaoJuLiBao;
	private int isFinishActivityGuide;
	/// <summary>
	/// Nothing in this class clears a flag or count back to 0, including the ones named per day or
	/// today. Any daily reset has to happen outside this class, by a caller assigning through the
	/// setter.
	/// </summary>
	private int isFinishFreeLuckDrawEveryDay;
	private int isFinishGuide;
	private int isFinishLuckDrawGuide;
	private int isFinishNonCompulsoryUpgradeGuide;
	private int isFinishNonComuplsoryLuckDraw;
	private int isFinishStartGameGuide;
	private int isFirstEnterBossLevel;
	private int isFirstGame;
	private int isFirstInitGame;
	private int isFirstPlayBossLevelEveryday;
	private int isFirstPlayGame;
	private int isFirstPlayNewVersion;
	private int isFirstPlayWuJinModelEveryday;
	private int isFirstRelive;
	private int isFirstResetNickName;
	private int isGet360LoginPrize;
	private int isGetDailyQuestPrize;
	private int isGetEveryDaySharePrize;
	private int isGetGreetingPrize;
	private int isNewPlayerFirstPlayWuJinModel;
	private int isPlayAudio;
	private int isPlayVoice;
	private int isSignIn;
	/// <summary>
	/// This field is typed and stored like the other flags, but nothing here restricts it to 0 or
	/// 1. It keeps whatever int it is given.
	/// </summary>
	private int isTeShuYouHuiLiBaoBuyTimes;
	private string itemString = string.Empty;
	private string luckDrawString = string.Empty;
	private int luckDrawTimes;
	private int maxCount;
	private int maxDistance;
	private int maxDownCount;
	private int maxGoldCoinCount;
	private int maxGoldCoinCountPre;
	private int maxJumpCount;
	private int newPlayerGideCount;
	private int nowTitleId;
	private string oldDateStr = string.Empty;
	private int onceDownIndex;
	private int onceGetGoldCoinIndex;
	private int onceGetScoreIndex;
	private int onceJumpIndex;
	private int onceRunDistanceIndex;
	private int playerExp;
	private int playerId;
	private int playerLevel;
	private string playerName = string.Empty;
	private int reliveCount;
	private int resetNickNameTimes;
	private string riskLevelString = string.Empty;
	private int roleFullLvCount;
	private int roleUnlockCount;
	private int signInDays;
	private int signInDaysCount;
	private string signInString = string.Empty;
	private int todayHighScore;
	private int todayPlayGameTimes;
	private int totalCount;
	private int totalDistance;
	private int totalDownCount;
	private int totalGoldCoinCount;
	private int totalJumpCount;
	private int totalKillBossCount;
	private int totalWeight;
	private int useDoubleGoldCoinItemCount;
	private int useMangetItemCount;
	private int useShieldItemCount;
	private int useWingItemCount;

	/// <summary>
	/// Because JSONUtil reads values back by property name, each property name acts as its JSON
	/// key. Renaming a property means profiles saved under the old name no longer fill it. The
	/// setter stores the text verbatim, with no parsing or checking. A malformed JSON string is
	/// kept and written out unchanged, and the problem only shows when other code parses it.
	/// </summary>
	public string AchieveString {
		get { return achieveString; }
		set { achieveString = value; }
	}

	public string ActivityString {
		get { return activityString; }
		set { activityString = value; }
	}

	/// <summary>
	/// Count setters store any int, including negative values. No property here adds to its own
	/// value, so callers do the increments and any range checks themselves.
	/// </summary>
	public int BuyDoubleGoldCoinItemCount {
		get { return buyDoubleGoldCoinItemCount; }
		set { buyDoubleGoldCoinItemCount = value; }
	}

	public int BuyMangetItemCount {
		get { return buyMangetItemCount; }
		set { buyMangetItemCount = value; }
	}

	public int BuyMixItemsCount {
		get { return buyMixItemsCount; }
		set { buyMixItemsCount = value; }
	}

	public int BuyShieldItemCount {
		get { return buyShieldItemCount; }
		set { buyShieldItemCount = value; }
	}

	public int BuyWingItemCount {
		get { return buyWingItemCount; }
		set { buyWingItemCount = value; }
	}

	/// <summary>
	/// Like the other string properties, this setter accepts null without replacing it. Assigning
	/// null undoes the empty default that JSONUtil relies on when it writes the profile.
	/// </summary>
	public string ClothesString {
		get { return clothesString; }
		set { clothesString = value; }
	}

	public int CollectionCount {
		get { return collectionCount; }
		set { collectionCount = value; }
	}

	public string CustomParameters {
		get { return customParameters; }
		set { customParameters = value; }
	}

	public int GameTimesCount {
		get { return gameTimesCount; }
		set { gameTimesCount = value; }
	}

	public string HeroInfoString {
		get { return heroInfoString; }
		set { heroInfoString = value; }
	}

	/// <summary>
	/// Flag setters take any int rather than a bool. A value other than 0 or 1 is stored and
	/// serialised as given.
	/// </summary>
	public int IsBuyCunZhangZhuFu {
		get { return isBuyCunZhangZhuFu; }
		set { isBuyCunZhangZhuFu = value; }
	}

	public int IsBuyYangYangFuZhuang {
		get { return isBuyYangYangFuZhuang; }
		set { isBuyYangYangFuZhuang = value; }
	}

	public int IsBuyZhiZunDaoJuLiBao {
		get { return isBuyZhiZunDaoJuLiBao; }
		set { isBuyZhiZunDaoJuLiBao = value; }
	}

	public int IsFinishActivityGuide {
		get { return isFinishActivityGuide; }
		set { isFinishActivityGuide = value; }
	}

	public int IsFinishFreeLuckDrawEveryDay {
		get { return isFinishFreeLuckDrawEveryDay; }
		set { isFinishFreeLuckDrawEveryDay = value; }
	}

	public int IsFinishGuide {
		get { return isFinishGuide; }
		set { isFinishGuide = value; }
	}

	public int IsFinishLuckDrawGuide {
		get { return isFinishLuckDrawGuide; }
		set { isFinishLuckDrawGuide = value; }
	}

	public int IsFinishNonCompulsoryUpgradeGuide {
		get { return isFinishNonCompulsoryUpgradeGuide; }
		set { isFinishNonCompulsoryUpgradeGuide = value; }
	}

	public int IsFinishNonComuplsoryLuckDraw {
		get { return isFinishNonComuplsoryLuckDraw; }
		set { isFinishNonComuplsoryLuckDraw = value; }
	}

	public int IsFinishStartGameGuide {
		get { return isFinishStartGameGuide; }
		set { isFinishStartGameGuide = value; }
	}

	public int IsFirstEnterBossLevel {
		get { return isFirstEnterBossLevel; }
		set { isFirstEnterBossLevel = value; }
	}

	public int IsFirstGame {
		get { return isFirstGame; }
		set { isFirstGame = value; }
	}

	public int IsFirstInitGame {
		get { return isFirstInitGame; }
		set { isFirstInitGame = value; }
	}

	public int IsFirstPlayBossLevelEveryday {
		get { return isFirstPlayBossLevelEveryday; }
		set { isFirstPlayBossLevelEveryday = value; }
	}

	public int IsFirstPlayGame {
		get { return isFirstPlayGame; }
		set { isFirstPlayGame = value; }
	}

	public int IsFirstPlayNewVersion {
		get { return isFirstPlayNewVersion; }
		set { isFirstPlayNewVersion = value; }
	}

	public int IsFirstPlayWuJinModelEveryday {
		get { return isFirstPlayWuJinModelEveryday; }
		set { isFirstPlayWuJinModelEveryday = value; }
	}

	public int IsFirstRelive {
		get { return isFirstRelive; }
		set { isFirstRelive = value; }
	}

	public int IsFirstResetNickName {
		get { return isFirstResetNickName; }
		set { isFirstResetNickName = value; }
	}

	public int IsGet360LoginPrize {
		get { return isGet360LoginPrize; }
		set { isGet360LoginPrize = value; }
	}

	public int IsGetDailyQuestPrize {
		get { return isGetDailyQuestPrize; }
		set { isGetDailyQuestPrize = value; }
	}

	public int IsGetEveryDaySharePrize {
		get { return isGetEveryDaySharePrize; }
		set { isGetEveryDaySharePrize = value; }
	}

	public int IsGetGreetingPrize {
		get { return isGetGreetingPrize; }
		set { isGetGreetingPrize = value; }
	}

	public int IsNewPlayerFirstPlayWuJinModel {
		get { return isNewPlayerFirstPlayWuJinModel; }
		set { isNewPlayerFirstPlayWuJinModel = value; }
	}

	public int IsPlayAudio {
		get { return isPlayAudio; }
		set { isPlayAudio = value; }
	}

	public int IsPlayVoice {
		get { return isPlayVoice; }
		set { isPlayVoice = value; }
	}

	public int IsSignIn {
		get { return isSignIn; }
		set { isSignIn = value; }
	}

	public int IsTeShuYouHuiLiBaoBuyTimes {
		get { return isTeShuYouHuiLiBaoBuyTimes; }
		set { isTeShuYouHuiLiBaoBuyTimes = value; }
	}

	/// <summary>
	/// This is one of the list-carrying strings. Its content is whatever JSON text the caller
	/// produced, and this class never turns it back into a list.
	/// </summary>
	public string ItemString {
		get { return itemString; }
		set { itemString = value; }
	}

	public string LuckDrawString {
		get { return luckDrawString; }
		set { luckDrawString = value; }
	}

	public int LuckDrawTimes {
		get { return luckDrawTimes; }
		set { luckDrawTimes = value; }
	}

	/// <summary>
	/// No property is computed from another. Pairs such as MaxCount and TotalCount, or a Max value
	/// and its Total, are kept consistent only by the code that sets them.
	/// </summary>
	public int MaxCount {
		get { return maxCount; }
		set { maxCount = value; }
	}

	public int MaxDistance {
		get { return maxDistance; }
		set { maxDistance = value; }
	}

	public int MaxDownCount {
		get { return maxDownCount; }
		set { maxDownCount = value; }
	}

	public int MaxGoldCoinCount {
		get { return maxGoldCoinCount; }
		set { maxGoldCoinCount = value; }
	}

	public int MaxGoldCoinCountPre {
		get { return maxGoldCoinCountPre; }
		set { maxGoldCoinCountPre = value; }
	}

	public int MaxJumpCount {
		get { return maxJumpCount; }
		set { maxJumpCount = value; }
	}

	public int NewPlayerGideCount {
		get { return newPlayerGideCount; }
		set { newPlayerGideCount = value; }
	}

	public int NowTitleId {
		get { return nowTitleId; }
		set { nowTitleId = value; }
	}

	/// <summary>
	/// This string is stored as plain text with no format enforced. Any comparison against the
	/// current date is done by whoever reads it.
	/// </summary>
	public string OldDateStr {
		get { return oldDateStr; }
		set { oldDateStr = value; }
	}

	public int OnceDownIndex {
		get { return onceDownIndex; }
		set { onceDownIndex = value; }
	}

	public int OnceGetGoldCoinIndex {
		get { return onceGetGoldCoinIndex; }
		set { onceGetGoldCoinIndex = value; }
	}

	public int OnceGetScoreIndex {
		get { return onceGetScoreIndex; }
		set { onceGetScoreIndex = value; }
	}

	public int OnceJumpIndex {
		get { return onceJumpIndex; }
		set { onceJumpIndex = value; }
	}

	public int OnceRunDistanceIndex {
		get { return onceRunDistanceIndex; }
		set { onceRunDistanceIndex = value; }
	}

	public int PlayerExp {
		get { return playerExp; }
		set { playerExp = value; }
	}

	/// <summary>
	/// PlayerId is an int. It converts implicitly to long wherever a long is expected.
	/// </summary>
	public int PlayerId {
		get { return playerId; }
		set { playerId = value; }
	}

	public int PlayerLevel {
		get { return playerLevel; }
		set { playerLevel = value; }
	}

	/// <summary>
	/// PlayerName starts empty rather than null. Assigning null here would leave JSONUtil with a
	/// null property to write.
	/// </summary>
	public string PlayerName {
		get { return playerName; }
		set { playerName = value; }
	}

	public int ReliveCount {
		get { return reliveCount; }
		set { reliveCount = value; }
	}

	public int ResetNickNameTimes {
		get { return resetNickNameTimes; }
		set { resetNickNameTimes = value; }
	}

	public string RiskLevelString {
		get { return riskLevelString; }
		set { riskLevelString = value; }
	}

	public int RoleFullLvCount {
		get { return roleFullLvCount; }
		set { roleFullLvCount = value; }
	}

	public int RoleUnlockCount {
		get { return roleUnlockCount; }
		set { roleUnlockCount = value; }
	}

	public int SignInDays {
		get { return signInDays; }
		set { signInDays = value; }
	}

	public int SignInDaysCount {
		get { return signInDaysCount; }
		set { signInDaysCount = value; }
	}

	public string SignInString {
		get { return signInString; }
		set { signInString = value; }
	}

	/// <summary>
	/// TodayHighScore and TodayPlayGameTimes keep their values until something outside assigns
	/// them. They are never reset here.
	/// </summary>
	public int TodayHighScore {
		get { return todayHighScore; }
		set { todayHighScore = value; }
	}

	public int TodayPlayGameTimes {
		get { return todayPlayGameTimes; }
		set { todayPlayGameTimes = value; }
	}

	public int TotalCount {
		get { return totalCount; }
		set { totalCount = value; }
	}

	public int TotalDistance {
		get { return totalDistance; }
		set { totalDistance = value; }
	}

	public int TotalDownCount {
		get { return totalDownCount; }
		set { totalDownCount = value; }
	}

	public int TotalGoldCoinCount {
		get { return totalGoldCoinCount; }
		set { totalGoldCoinCount = value; }
	}

	public int TotalJumpCount {
		get { return totalJumpCount; }
		set { totalJumpCount = value; }
	}

	public int TotalKillBossCount {
		get { return totalKillBossCount; }
		set { totalKillBossCount = value; }
	}

	/// <summary>
	/// TotalWeight is stored like every other count, with no derivation from other fields.
	/// </summary>
	public int TotalWeight {
		get { return totalWeight; }
		set { totalWeight = value; }
	}

	public int UseDoubleGoldCoinItemCount {
		get { return useDoubleGoldCoinItemCount; }
		set { useDoubleGoldCoinItemCount = value; }
	}

	public int UseMangetItemCount {
		get { return useMangetItemCount; }
		set { useMangetItemCount = value; }
	}

	public int UseShieldItemCount {
		get { return useShieldItemCount; }
		set { useShieldItemCount = value; }
	}

	/// <summary>
	/// Use*Count properties are independent of the matching Buy*Count ones. Setting one never
	/// changes the other.
	/// </summary>
	public int UseWingItemCount {
		get { return useWingItemCount; }
		set { useWingItemCount = value; }
	}
}
