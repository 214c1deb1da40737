/// <summary>
/// Two performance levels: Normal is 0 and the default, and Low is 1.
/// </summary>
public enum GamePerformanceEnum
{
    Normal=0,
    Low=1
}
