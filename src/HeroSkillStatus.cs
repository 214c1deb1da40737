/// <summary>
/// None is 0, and the six skills after it are implicitly 1 to 6.
/// </summary>
public enum HeroSkillStatus
{
    None = 0,
    Invincible ,
    Shield,
    ClockWork,
    PaperAriplane,
    Magnet,
    Wing
}
