/// <summary>
/// Hero ids run from 1001 to 1008 but are listed out of order, and 1007 has no member.
/// </summary>
public enum HeroTypeEnum
{
    XYY = 1001,
    LYY = 1003,
    MYY = 1002,
    XHH = 1004,
    XXX = 1005,
    FYY = 1006,
    NYY = 1008,
   
}
