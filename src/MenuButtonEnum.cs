/// <summary>
/// Five menu buttons with explicit values from 0 to 4.
/// </summary>
public enum MenuButtonEnum
{
    SuperMaketButton = 0,
    DutyButton = 1,
    ChallengeButton = 2,
    RankButton = 3,
    ActivityButton = 4,
}
