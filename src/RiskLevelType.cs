/// <summary>
/// 每部分任务点 权重
/// </summary>
public enum RiskLevelType
{
    /// <summary>
    /// Values run from 1 to 10 with no zero member, so default(RiskLevelType) has no name.
    /// </summary>
    BossWar=1,
    CrazyRun=2,
    CollectionItem_Manget=3,
    BiaoXianFen=4,
    BiaoXian_Manget=5,
    BiaoXian_OnBus=6,
    BiaoXian_Air=7,
    Obstruct_Up=8,
    Obstruct_Down=9,
    CollectionItem_Shield=10
}
