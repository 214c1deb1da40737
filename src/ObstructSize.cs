/// <summary>
/// Byte sizes numbered 1 to 5, from Normal to Small, so 0 has no name.
/// </summary>
public enum ObstructSize:byte
{
    Normal = 1,
    TwoRoad = 2,
    ThreeRoad = 3,
    Long=4,
    Small=5
    
}
