/// <summary>
/// Values run from 73001 to 73006, plus None, which is 0 and the default.
/// </summary>
public enum TiaoZiType
{
    jinXiang=73001,
    yinXiang=73002,
    jinBi=73003,
    yinBi=73004,
    speed = 73005,
    boss=73006,
    None=0
}
