/// <summary>
/// Achievement kinds. The values are the type codes of the achievement table (AchieveModel.setAchieveType).
/// </summary>
public enum AchieveTypeEnum
{
    /// <summary>
    /// Each member's value must equal its table code: Achieve.ChangeUIInfo shows an unfinished
    /// achievement as the player's stored progress for its type over the row's target, so stored
    /// progress 350 with a target of 1000 shows "350/1000".
    /// </summary>
    TotalRunDistance = 1,
    OnceRunDistance = 2,
    TotalDown = 3,
    OnceDownCount = 4,
    TotalJump = 5,
    OnceJumpCount = 6,
    TotalKillBoss = 7,
    TotalGoldCoin = 8,
    OnceGetGoldCoinCount = 9,
    TotalRelive = 10,
    TotalUseWingItem = 11,
    TotalUseMangetItem = 12,
    TotalUseShieldItem = 13,
    TotalUseDoubleGoldCoinItem = 14,
    TotalRoleUnlock = 15,
    TotalGameTimes = 16,
    TotalRoleFullLv = 17,
    /// <summary>
    /// No member has code 18.
    /// </summary>
    TotalSignInDays = 19,
    TotalBuyMixItems = 20,
    TotalBuyWingItem = 21,
    TotalBuyMangetItem = 22,
    TotalBuyShieldItem = 23,
    TotalBuyDoubleGoldCoinItem = 24,
    TotalLuckDrawTimes = 25,
    OnceGetScore = 30,
    NewPlayerGide = 40
}
