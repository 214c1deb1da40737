public enum GuideEnum
{
    /// <summary>
    /// Explicit values 0 to 3.
    /// </summary>
    StartGameGuide=0,//开始时候引导
    GameOperateGuide=1,//游戏操作
    UpgradeGuide = 2,//升级引导
    LuckDrawGuide = 3//抽卡引导
}
