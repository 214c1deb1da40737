/// <summary>
/// 充值点
/// </summary>
public enum ChargingPoinEnum
{
    /// <summary>
    /// Explicit values from 0 to 18 with no gaps. Reordering the declarations does not change any
    /// value.
    /// </summary>
    ContinueGame = 0, //继续游戏
    SuperRevive = 1, //超级复活
    Gem20 = 2, //游戏币充值 20个
    Gem50 = 3, //游戏币充值 50个
    Gem210 = 4, //游戏币充值 210个
    Star2000 = 5, //金币充值 2000个
    Star7000 = 6, //  金币充值 7000个
    Star12000 = 7, //金币充值 12000个
    Star40000 = 8, //金币充值 40000个
    OneKeyFullLv = 9, //一键满级
    MYYDaLiBao = 10, //马月月大礼包
    UnclockLYY = 11, //解锁鲁月月
    UnclockXHH = 12, //解锁熊恒恒
    XinShouLiBao = 13,//新手礼包
    YangCunBaoZang = 14,//羊村宝藏
    UnclockXYY = 15,//解锁新扬扬
    SignPop = 16,//签到弹热窗
    RechargePop = 17,//充值界面弹热窗
    YYClothesLiBao=18,//扬扬装扮礼包
}
