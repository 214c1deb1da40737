/// <summary>
/// Implicit numbering runs from LuckDraw as 0 to LiBao as 6, and CombatConsume's explicit 3 fits
/// that sequence.
/// </summary>
public enum ItemStatisticalReasonEnum
{
    LuckDraw=0,
    Buy,
    SignReward,
    CombatConsume = 3,
    RedBag,
    DailyDuty,
    LiBao
}
