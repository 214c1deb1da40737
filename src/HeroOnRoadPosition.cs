/// <summary>
/// Three road positions numbered implicitly: Left is 0, Middle is 1 and Right is 2.
/// </summary>
public enum HeroOnRoadPosition
{
    Left,
    Middle,
    Right
}
