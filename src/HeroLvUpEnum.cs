/// <summary>
/// Level-up kinds listed in descending order: Coin is 2, SMS is 1 and None is 0.
/// </summary>
public enum HeroLvUpEnum
{
    Coin = 2,
    SMS = 1,
    None = 0
}
