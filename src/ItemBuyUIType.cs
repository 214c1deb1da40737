/// <summary>
/// Two item purchase contexts: Main is 0 and the default, and GamePlay is 1.
/// </summary>
public enum ItemBuyUIType
{
    Main,
    GamePlay
}
