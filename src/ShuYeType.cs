/// <summary>
/// 白天或黑夜 的 顺序
/// </summary>
public enum ShuYeType 
{
    /// <summary>
    /// Start is 0, Stop is 1.
    /// </summary>
    Start,
    Stop
}
