/// <summary>
/// Two kinds: Hero is 0 and the default, and Boss is 1.
/// </summary>
public enum HeroType
{
    Hero=0,
    Boss=1
}
