/// <summary>
/// Explicit values run from 0 to 13, each one above the last with no gaps, starting with
/// NewPlayerGuide as the default.
/// </summary>
public enum StatisticPointEnum
{
    NewPlayerGuide = 0,
    PausePop = 1, 
    RevivePop = 2,
    SettlementPop = 3,
    BossLevelVictory = 4,
    BossLevelFailure = 5,
    RechargePop = 6,
    AlertNamePop = 7,
    UnClockPop = 8,
    LuckDrawPop = 9,
    MYYDaLiBao = 10,
    CunZhangZhuFu = 11,
    XinShouLiBao = 12,
    EverydayDuty = 13
}
