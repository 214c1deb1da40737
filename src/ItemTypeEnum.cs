/// <summary>
/// Byte-backed item kinds numbered 1 to 16 with no zero member, so default(ItemTypeEnum) has no
/// name.
/// </summary>
public enum ItemTypeEnum:byte
{
    GoldCoin = 1,
    SmallGoldCoin = 2,
    IdleXingXing = 3,//待生成的星星 行星
    IdleRabbit=4,//待生成的兔子
    BackRabbit=5,    //返回来的兔子
    shiZhuZhangAi01 = 6,
    shiZhuZhangAi02 = 7,
    shiZhuZhangAi03 = 8,
    lanSeZhangAi01 = 9,
    lanSeZhangAi02 = 10,
    lanSeZhangAi03 = 11,
    DynamicObstruct = 12,
    MixObstruct = 13,
    HeroUseItem=14,//英雄使用的道具 BoomItem
    RayGameObject=15,//其他使用四射线的东西
    InGameItem = 16,
}
/// <summary>
/// 静态的物品类型
/// </summary>
public enum ItemTypeStaticEnum
{
    /// <summary>
    /// These static kinds are int-backed and listed out of numeric order. Star and Gem use the same
    /// numbers as VirtualMoneyEnum, so an int cast maps one onto the other.
    /// </summary>
    Gem = 3011,
    Star = 3010,
    DoubleGoldCoin = 3012,
    VacuumCleaner = 3002,
    Shield = 3003,
    Aircraft = 3001
}
