/// <summary>
/// HaveGet is 0 and the default, and NotGet is 1.
/// </summary>
public enum TileNameType
{
    HaveGet = 0,
    NotGet = 1
}
