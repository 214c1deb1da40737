public enum VirtualMoneyReason
{
    /// <summary>
    /// Explicit values 0 to 12, in declaration order.
    /// </summary>
    Buy = 0,//购买
    LuckDraw=1,//抽取英雄
    Sign=2,//签到
    LiBao=3,//礼包
    ItemBuy=4,//道具购买
    RedBag=5,//每日抢红包获得
    DailyDuty=6,//每日任务
    ChengHaoHuoQu=7,//成就获取
    AlertName=8,//更改名字
    RoleUpgrade = 9,//角色升级
    SkillUpgrade=10,//技能升级
    Settlement=11,//结算界面
    BossLevelAward = 12,//挑战boss关卡奖励
}
