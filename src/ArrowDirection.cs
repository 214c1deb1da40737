/// <summary>
/// Four arrow directions numbered explicitly, from left as 0 to down as 3.
/// </summary>
public enum ArrowDirection
{
    left=0,
    right=1,
    up = 2,
    down = 3
}
