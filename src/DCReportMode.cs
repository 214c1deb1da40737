/// <summary>
/// DC_DEFAULT is 1 and DC_AFTER_LOGIN is implicitly 2, so the default 0 has no name.
/// </summary>
public enum DCReportMode
{
    DC_DEFAULT = 1,
    DC_AFTER_LOGIN
}
