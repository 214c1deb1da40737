/// <summary>
/// Two crab paths: LeftToRight is 0 and the default, and RightToLeft is 1.
/// </summary>
public enum CrabMoveType
{
    LeftToRight,
    RightToLeft
}
