public enum MenuPopEnum
{
    /// <summary>
    /// Implicit values from 0 (Challenge) to 16 (CustomParaters). Inserting a member shifts every
    /// later value.
    /// </summary>
    Challenge,
    ExplainTips,
    RankAndRedenvelops,
    SignPop,
    SuperMaket,
    UnClockRole, //点了主界面的创建 则弹出解码
    ClickStartGame, //点击开始游戏 弹出选人
    Setting,
    Update,
    ActivityLevel,//活动难度界面
    PlayerInfo,
    GongGao,//公告界面
    Prize360LoginPop,//登录或者注册的采集
    WeiChatSharePrizePop,
    ShowHeroUnlcokSuccess,//解锁成功界面
    ShowFinishTitleSuccess,//完成称号成功
    CustomParaters//自己设置的参数
}
