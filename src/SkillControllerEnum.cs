/// <summary>
/// The single member OnSkillTrigger is implicitly 0, so it is also the default.
/// </summary>
public enum SkillControllerEnum
{
    OnSkillTrigger
}
