/// <summary>
/// Two bus kinds: Static is implicitly 0, and Dynamic is 1.
/// </summary>
public enum BusType
{
    Static,
    Dynamic
}
