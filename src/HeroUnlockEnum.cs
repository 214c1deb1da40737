/// <summary>
/// Unlock kinds numbered explicitly: None is 0, SMS is 1 and Item is 2.
/// </summary>
public enum HeroUnlockEnum
{
    None = 0,
    SMS = 1,
    Item = 2
}
