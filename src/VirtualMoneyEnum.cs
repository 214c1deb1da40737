/// <summary>
/// Star is 3010 and Gem is 3011, so the default 0 has no member.
/// </summary>
public enum VirtualMoneyEnum
{
    Star=3010,
    Gem=3011
}
