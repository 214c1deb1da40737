/// <summary>
/// Byte values 0, 1, 3 and 4 are named, but 2 has no member.
/// </summary>
public enum BossWarEnum : byte
{
    BossWar = 1,
    NoBossWar = 0,
    CreateItems = 3,
    NoCreateItems = 4,
}
