/// <summary>
/// Byte pass kinds: Normal is 1, Jump is 2 and Down is 3, so 0 has no name.
/// </summary>
public enum ObstructPassType:byte
{
    Normal=1,
    Jump=2,
    Down=3
}
