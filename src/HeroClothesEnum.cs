/// <summary>
/// 折算成 增加的速度
/// </summary>
public enum HeroClothesEnum
{
    /// <summary>
    /// The numeric value is the one converted to added speed. D0 (0) adds nothing.
    /// </summary>
    D0 = 0,
    D1 = 1,
    D2 = 2,
    D3=3
}
