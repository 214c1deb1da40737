public enum CloseButtonEnum
{
    /// <summary>
    /// CloseButton is 0, the default. GongGaoButton (7) opens rather than closes.
    /// </summary>
    CloseButton = 0, //关闭button
    CloseExplainTipsButton=1, //关闭游戏 玩法说明
    CloseSignButton = 2, //关闭签到
    CloseUnClockButton = 3, //关闭解锁弹窗
    ClickStart = 4,  //点击到开始游戏了
    CloseSettingButton = 5, //关闭设置
    CloseGongGaoButton = 6, //关闭点公告
    GongGaoButton=7 //点击打开公告
}
