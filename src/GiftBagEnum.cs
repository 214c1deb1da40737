/// <summary>
/// Byte-backed gift bag kinds numbered 1 to 5, so 0 has no name.
/// </summary>
public enum GiftBagEnum : byte
{
    HeroGift = 1,
    Recharge = 2,
    ShopItem = 3,
    CunZhangZhuFu=4,
    ZhiZunDaoJuLiBao=5
}
