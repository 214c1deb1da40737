/// <summary>
/// Four world directions numbered implicitly from 0 to 3, with Forward as the default.
/// </summary>
public enum HeroWorldDirection
{
    Forward,
    Back,
    Left,
    Right
}
