/// <summary>
/// Seven entries with explicit values from 0 to 6, each one step apart.
/// </summary>
public enum LiBaoZhuFuEnum
{
    CunZhangZhuFu=0,
    XinShouLiBao=1,
    MYYDaLiBao=2,
    XYYNewYearClothes=3,
    TeShuYouHuiLiBao=4,
    CunZhangLiWu=5,
    CunZhangXinFaMing=6
}
