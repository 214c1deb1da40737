/// <summary>
/// 是 这个游戏物品本身来自于  产出 还是消耗
/// VirtualGoodsSourceStatistical
/// </summary>
public enum VirtualGoodsSourceStatisticalTypeEnum
{
    /// <summary>
    /// Consume is 0, Produce is 1.
    /// </summary>
    Consume,
    Produce
}
