/// <summary>
/// 特殊 的　 Part 对应的 RiskLevelData 中 的 Risk (LevelData TypeName 中 Normal 共通属性)
/// </summary>
public enum TileSortTypeEnum:byte
{
    /// <summary>
    /// Byte-backed. Each TypeFirst5 member is its plain counterpart plus 10, for example
    /// TypeFirst5C = 3 + 10 = 13.
    /// </summary>
    TypeA = 1,
    TypeB = 2,
    TypeC = 3,
    TypeD = 4,
    TypeE = 5,
    TypeFirst5A = 11,
    TypeFirst5B = 12,
    TypeFirst5C = 13,
    TypeFirst5D = 14,
    TypeFirst5E = 15
}
