/// <summary>
/// Two unlock conditions: DuanDai is 0 and the default, and DaoJu is 1.
/// </summary>
public enum UnlockConditionEnum
{
    DuanDai=0,
    DaoJu=1,
}
