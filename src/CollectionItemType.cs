/// <summary>
/// Two collectable kinds: RedBag is 0 and the default, and GoldBox is 1.
/// </summary>
public enum CollectionItemType
{
    RedBag = 0,
    GoldBox = 1,
}
