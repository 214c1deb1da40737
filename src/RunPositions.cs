/// <summary>
/// Four running surfaces numbered implicitly from 0 to 3, with ground as the default.
/// </summary>
public enum RunPositions
{
    ground,
    bus,
    station,
    air
}
