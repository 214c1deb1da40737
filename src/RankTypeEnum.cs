/// <summary>
/// Two ranking kinds: Score is 0 and the default, and RedBag is 1.
/// </summary>
public enum RankTypeEnum
{
    Score=0,
    RedBag=1
}
