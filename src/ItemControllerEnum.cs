/// <summary>
/// Seven item entries numbered implicitly, from CreateItemOnSpawn as 0 to ChangeGoldCoinHeight as
/// 6.
/// </summary>
public enum ItemControllerEnum
{
    CreateItemOnSpawn,
    DestroyItemsByMapId,
    ChangeItemsColliderActive,
    ChangeItemsColliderSize,
    RemoveItemByRelivePoint,
    CreateItemByBoss,
    ChangeGoldCoinHeight
}
