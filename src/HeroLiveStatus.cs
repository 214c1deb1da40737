/// <summary>
/// Die is implicitly 0, so an unset default value reads as Die.
/// </summary>
public enum HeroLiveStatus
{
    Die,
    Live
}
