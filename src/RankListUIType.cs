/// <summary>
/// Two rank list contexts numbered implicitly: Main is 0 and GameOver is 1.
/// </summary>
public enum RankListUIType
{
    Main,
    GameOver
}
