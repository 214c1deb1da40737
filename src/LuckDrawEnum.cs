/// <summary>
/// Byte-backed draw kinds: Hero is 1 and Item is 2, so 0 has no name.
/// </summary>
public enum LuckDrawEnum:byte
{
    Item=2,
    Hero=1
}
