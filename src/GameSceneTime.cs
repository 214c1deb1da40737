/// <summary>
/// 游戏场景是 白天还是 黑夜
/// </summary>
public enum GameSceneTime
{
    /// <summary>
    /// Day is 0 and is the default.
    /// </summary>
    Day,
    Night
}
