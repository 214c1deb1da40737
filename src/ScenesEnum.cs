/// <summary>
/// Two scenes: Menu is implicitly 0 and the default, and PlayGame is 1.
/// </summary>
public enum ScenesEnum
{
    Menu,
    PlayGame
}
