/// <summary>
/// Seven map entries numbered implicitly, from CreateMapTileFinish as 0 to ChangeBossWarType as 6.
/// </summary>
public enum MapControllerEnum
{
    CreateMapTileFinish,
    UpdateTile,
    StartTile,
    ChangeTilesCollider,
    RestartSetup,
    ChangeForkRoadType,
    ChangeBossWarType
}
