/// <summary>
/// Byte-backed fork kinds: Tile is 1 and BossWar is 2, so 0 has no name.
/// </summary>
public enum ForkRoadType:byte
{
    Tile = 1,
    BossWar = 2
}
