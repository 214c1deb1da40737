/// <summary>
/// Forward is implicitly 0 and the default, and Back is 1.
/// </summary>
public enum MoveDirectionType
{
    Forward,
    Back
}
