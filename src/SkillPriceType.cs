/// <summary>
/// 底部技能触发的支付点 自动扣除相应的道具
/// </summary>
public enum SkillPriceType:int
{
    /// <summary>
    /// Explicit int values 50001-50004.
    /// </summary>
    Shield = 50001,
    Menget = 50002,
    WuDiChongCi = 50003,
    ScoreAddition=50004
}
