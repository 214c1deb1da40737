/// <summary>
/// Byte-backed kinds numbered 1 to 5, so the default 0 has no name.
/// </summary>
public enum DynamicActiveType : byte
{
    DownFromLeft = 1,
    DownFromRight=2,
    Roll = 3,
    MoveFromLeft = 4,
    MoveFromRight = 5
}
