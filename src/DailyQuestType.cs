public enum DailyQuestType
{    
    /// <summary>
    /// Each category value n has subtypes numbered n*100 + k. For example, AccumulateType = 2 has
    /// subtypes 200-204, so AccumulateType_RedBag = 2*100 + 4 = 204.
    /// </summary>
    LuckDrawType = 1,       /*LuckDrawType*/
    LuckDrawType_one=100,   /*单次抽卡*/

    AccumulateType=2,       /*累计型*/

    AccumulateType_Distance=200,    /*累计跑的距离*/
    AccumulateType_Jump=201,        /*累计跳跃*/
    AccumulateType_Down=202,        /*累计俯跃*/
    AccumulateType_GoldCoin=203,    /*累计金币*/
    AccumulateType_RedBag = 204,   /*累计红包*/

    /// <summary>
    /// OnceType = 3 owns 300-304, following the same n*100 + k rule.
    /// </summary>
    OnceType=3,   /*单次型*/
    OnceType_Distance=300,        /*单次任务中跑的距离*/
    OnceType_Jump=301,            /*单次任务中跳跃*/
    OnceType_Down=302,            /*单次任务中俯跃*/
    OnceType_GoldCoin=303,        /*单次任务中金币*/
    OnceType_RedBag = 304,       /*单次任务中收集红包*/
    BossWarType=4,    /*BossWar任务*/
    BossWarType_Htl=400,

    /// <summary>
    /// ItemBuyType (5) and ItemUseType (6) list the same four items in the same order. Each item
    /// keeps the same last digit, for example XiChenQi is 500 and 600.
    /// </summary>
    ItemBuyType=5,          /*购买道具任务*/
    ItemBuyType_XiChenQi=500,               /*购买吸尘器*/
    ItemBuyType_HuDun = 501,               /*购买护盾*/
    ItemBuyType_FeiXingQi = 502,               /*购买蝙蝠翅膀*/
    ItemBuyType_ShuangBeiXingXing = 503,               /*购买双倍星星道具*/


    ItemUseType=6,          /*使用道具任务*/
    ItemUseType_XiChenQi=600,               /*使用吸尘器*/
    ItemUseType_HuDun = 601,               /*使用护盾*/
    ItemUseType_FeiXingQi = 602,               /*使用蝙蝠翅膀*/
    ItemUseType_ShuangBeiXingXing = 603,               /*使用双倍星星道具*/
}
