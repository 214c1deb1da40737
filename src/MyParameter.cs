/*
 * Holds static prices, counts and ids that the other code compares against, such as the clothes
 * ids DoUnlockClothes checks to open gift packs.
 */
using UnityEngine;

public class MyParameter
{
    public static int luckDrawPrice = 888;
    public static int resetNickNamePrice = 10;             //修改昵称所需钻石数量
    public static int resetNickNameItemId = 3011;
    /// <summary>
    /// Read once, when the class's static fields are first set up, so PlayerSession must be able to
    /// return GoldCoinItemId by the first use of any MyParameter field.
    /// </summary>
    public static int luckDrawCostId = PlayerSession.getInstance().GoldCoinItemId;
    public static int shouHuaId = 3013;
    public static int yiFuId = 3014;
    public static int weiJingId = 3015;
    public static int lingDangId = 3016;
    public static int xyyUnlockNum = 50;
    public static int moRenLuckDrawPrizeId = 9014;
    /// <summary>
    /// Clothes ids run from 95001 to 95007, one or two per hero; 95002 and 95003 open gift packs
    /// instead of a purchase.
    /// </summary>
    public static int xyyMoRenClothesId = 95001;     //村姐默认衣服id
    public static int xyyCunJieClothesId = 95002;    //村姐村姐衣服id
    public static int myyMoRenClothesId = 95003;     //茉娅默认衣服id
    public static int lyyMoRenClothesId = 95004;     //莉莉娅默认衣服id
    public static int xhhMoRenClothesId = 95005;     //小红帽默认衣服id
    public static int xxxMoRenClothesId = 95006;     //SSS默认衣服id
    public static int fyyMoRenClothesId = 95007;     //菲娅默认衣服id

    public static int moRenUnlockClothes = 9527;       //默认解锁衣服的id
    public static int moRenAchieveModelId = 10261;

    //locked hero config info.
    //add normal
    public static int xyyHeroId = 1001;
    public static int myyHeroId = 1002;
    public static int lyyHeroId = 1003;
    public static int xhhHeroId = 1004;
    public static int xxxHeroId = 1005;
    public static int fyyHeroId = 1006;

    public static int signInLoopDays = 7;
    public static float topFloatSpeed = 27f;
    public static string Screenshotfilename = "myshare.png";
    public static int unlockHeroCountAchieveId = 10161;



}
