/// <summary>
/// Byte road directions: Default is 0, followed by Middle, Left and Right as 1 to 3.
/// </summary>
public enum RoadDirectionTypeEnum:byte
{
    Default=0,
    Middle=1,
    Left=2,
    Right=3
}
