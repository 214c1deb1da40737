/// <summary>
/// Challenge kinds, cast from an activity row's riskLevelType code (ActivityController). None (0)
/// is the endless run.
/// </summary>
public enum ActivityTypeEnum
{
    None = 0,
    DuoBiZhangAiWu = 1,      //躲避障碍物
    ShiYongDaoJu = 2,        //使用道具
    BiaoXianFenTiaoZhan = 3, //表现分挑战
    ChengYuShouJi = 4,       //成语收集
    HTLChallenge = 5         //boss挑战
}
