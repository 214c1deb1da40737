/// <summary>
/// Two number kinds numbered implicitly: ItemNum is 0 and AchieveNum is 1.
/// </summary>
public enum NumberType
{
    ItemNum,
    AchieveNum
}
