/// <summary>
/// Two game kinds: Normal is 0 and the default, and Boss is 1.
/// </summary>
public enum GameTypeEnum
{
    Normal = 0,
    Boss = 1
}
