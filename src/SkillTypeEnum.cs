/// <summary>
/// Byte skill kinds numbered implicitly from Relive as 1 to SuperMagnet as 16, so 0 has no name.
/// </summary>
public enum SkillTypeEnum:byte
{
    Relive = 1,
    GetGoldCoin,
    PaperAirplane,
    Magnet,
    RemoteAttack,
    ThrowStone,
    Invincible,
    Shield,
    ClockWork,
    DoubleGoldCoin,
    Cake,   
    BossThrowItems,
    Wing,
    WoNiu,
    BossLighting,
    SuperMagnet
}
