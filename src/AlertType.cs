/// <summary>
/// Two alert kinds: Normal is 0 and the default, and Achieve is 1.
/// </summary>
public enum AlertType
{
    Normal = 0,
    Achieve = 1
}
