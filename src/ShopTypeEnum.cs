public enum ShopTypeEnum
{
    /// <summary>
    /// 混合 默认情况下使用 道具类型 由代码决定
    /// </summary>
    Mix=0,
    /// <summary>
    /// 飞机
    /// </summary>
    Wing=3001,
    /// <summary>
    /// 磁铁
    /// </summary>
    Manget=3002,
    /// <summary>
    /// 保护盾
    /// </summary>
    Shield=3003,
    /// <summary>
    /// 翻倍金币
    /// </summary>
    DoubleGoldCoin=3012
}
