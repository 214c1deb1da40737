/// <summary>
/// Right is 0 and the default, and Left is 1.
/// </summary>
public enum TrunType
{
    Right = 0,
    Left = 1
}
