/// <summary>
/// Four flying item kinds, implicitly 0 to 3, from GoldCoin to CollectionWords.
/// </summary>
public enum FlyItemTypeEnum
{
    GoldCoin,
    GoldBox,
    RedBag,
    CollectionWords
}
