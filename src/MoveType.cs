/// <summary>
/// Three move modes numbered implicitly: once is 0, loop is 1 and pingpong is 2.
/// </summary>
public enum MoveType
{
    once,
    loop,
    pingpong
}
