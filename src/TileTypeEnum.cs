/// <summary>
/// Tile kinds with explicit values from 1 to 9, so 0 has no name.
/// </summary>
public enum TileTypeEnum
{
    Line = 1,
    Narrow = 2,
    Ramp = 3,
    ForkRoad = 4,
    Spiral = 5,
    NewPlayGide = 6,
    ChangeScene=7,
    Hole=8,
    Bridge=9
}
