/// <summary>
/// Three values numbered explicitly: MainMenu is 0, GamePlay is 1 and Free is 2.
/// </summary>
public enum OpenGoldBoxSence
{
    MainMenu=0,
    GamePlay=1,
    Free=2
}
