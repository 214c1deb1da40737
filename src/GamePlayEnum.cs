/// <summary>
/// Two entries: PlayHeroRun is implicitly 0, and ResetHeroAnimation is 1.
/// </summary>
public enum GamePlayEnum
{
    PlayHeroRun, 
    ResetHeroAnimation,
}
