/// <summary>
/// Eighteen tags numbered implicitly in declaration order, from HERO as 0 to Rabbit as 17.
/// </summary>
public enum GameTagEnum
{
    HERO,
    GAMEPLAY,
    GAMEPLAYPANELCONTROLLER,
    MAP,
    GOLDCOIN,
    RELIVEPOINT,
    PAPERAIRPLANE,
    MAGNET,
    INVINCIBLE,
    SHIELD,
    CLOCKWORK,
    CAKE,
    SPAWN,
    SELECTHERO,
    LOADING,
    WING,
    WONIU,
    Rabbit
}
