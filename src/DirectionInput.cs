/// <summary>
/// Input directions: Null is 0 and the default, followed by Left through Down.
/// </summary>
public enum DirectionInput
{
    Null,
    Left,
    Right,
    Up,
    Down
}
