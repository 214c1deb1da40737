/// <summary>
/// None is listed last as implicit 4, so the default value is Up, not None.
/// </summary>
public enum SwipeDir
{
    Up,
    Down,
    Left,
    Right,
    None
}
