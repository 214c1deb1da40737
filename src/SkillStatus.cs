/// <summary>
/// None is 0 and the default, and SkillActive is 1.
/// </summary>
public enum SkillStatus
{
    None = 0,
    SkillActive = 1
}
