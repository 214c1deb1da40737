/// <summary>
/// Three item flows numbered implicitly: Buy is 0, Get is 1 and Consume is 2.
/// </summary>
public enum ItemStatisticalWayEnum
{
    Buy,
    Get,
    Consume
}
