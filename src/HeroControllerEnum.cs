/// <summary>
/// Thirteen hero controller entries numbered implicitly, from InitHero as 0 to LeftArcFinish as 12.
/// </summary>
public enum HeroControllerEnum
{
    InitHero,
    IntoArcMap,
    IntoRightArcFlag,
    IntoLeftArcFlag,
    InitTargetPosition,
    OnHeroWithHurt,
    OnHeroRelive,
    ReleaseSkill,
    TriggerBoss,
    BossWarFinish,
    StopHorizontalMove,
    RightArcFinish,
    LeftArcFinish
}
