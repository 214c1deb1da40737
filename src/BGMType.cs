/// <summary>
/// Four background music kinds with explicit values from 0 to 3.
/// </summary>
public enum BGMType
{
    HomeBGM = 0,
    BattleBGM = 1,
    BossWarBGM = 2,
    LoadingBGM = 3,
}
