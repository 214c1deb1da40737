/// <summary>
/// Every key is set explicitly, running from 49001 to 49022 with each one above the last and no
/// gaps.
/// </summary>
public enum CustomEnum
{
    #region 自定义成就的key

    BuyPopTips = 49001,//购买的不能操作

    /// <summary>
    /// Keys 49002 to 49007 give each of three activities a three-times reward and an every-time
    /// double reward.
    /// </summary>
    Activity_ToTheEnd_ThreeTimes_Reward=49002,//本活动玩到底3次得到的300gem奖励
    Activity_BossWar_ThreeTimes_Reward=49003,//挑战boss3次奖励
    Activity_CollectWords_ThreeTimes_Reward=49004,//收集活动文字3次的奖励
    Activity_BossWar_EveryTimes_DoubleReward=49005,//挑战boss每次的双倍奖励
    Activity_CollectWords_EveryTimes_DoubleReward=49006, //收集文字每次的双倍奖励
    Activity_ToTheEnd_EveryTimes_DoubleReward=49007, //玩到底每次的双倍奖励

    /// <summary>
    /// Four endless-mode keys, 49008 to 49011, split single-round and multi-round rewards for score
    /// and for CollectSun.
    /// </summary>
    Endless_SingleBoard_Score_Reward=49008,     //无尽每局达到7000分后的奖励
    Endless_Continuous_FewTimes_Score_Reward=49009,   //连续多局达到7000分后的奖励
    Endless_SingleBoard_CollectSun_Reward=49010,   //无尽单局收集30个文字的奖励
    Endless_Continuous_FewTimes_CollectSun_Reward = 49011,  //无尽连续多局收集30个文字的奖励

    /// <summary>
    /// Eight medal keys from 49012 to 49019 come next, followed by the daily draw key 49020.
    /// </summary>
    Name_ChangPaoDaRen_Reward=49012,      //长跑达人勋章
    Name_QinLaoZhiFu_Reward=49013,        //勤劳只富勋章
    Name_QuanYuanJiHe_Reward=49014,       //全员集合勋章
    Name_ZuiQiangWangZhe_Reward=49015,    //最强王者勋章
    Name_ChiZhiYiHeng_Reward=49016,       //持之以恒勋章
    Name_XingYunShiZhe_Reward=49017,      //幸运使者勋章
    Name_PaoKuDaShi_Reward=49018,         //跑哭大师勋章
    Name_DaiDaiXinShou_Reward=49019,      //呆呆新手勋章
    LuckDraw_EveryDay_LuckDrawTimes_Reward=49020,         //每日10次抽奖次数的礼包

    /// <summary>
    /// A new key needs its own unused number, because a repeated value compiles as an alias of an
    /// existing key.
    /// </summary>
    UnlockHero_TeZhanDui_Reward=49021,    //特战队解锁奖励
    UnlockHero_BasicHero_Reward=49022,    //担当最可爱奖励

    #endregion
}
