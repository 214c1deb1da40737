/// <summary>
/// Task kinds numbered implicitly from 1 for DC_GuideLine to 6 for DC_Other, so 0 has no name.
/// </summary>
public enum DCTaskType
{
    DC_GuideLine = 1,
    DC_MainLine,
    DC_BranchLine,
    DC_Daily,
    DC_Activity,
    DC_Other
}
