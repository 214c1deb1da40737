/// <summary>
/// Two gold sizes: Small is implicitly 0 and the default, and Big is 1.
/// </summary>
public enum GoldType
{
    Small,
    Big
}
