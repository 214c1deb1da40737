using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Puts the run's items on the track (the pieces' coins, obstacles and pickups, the boss's throws
/// and prizes, the snail the hero rides) and takes them off again by piece, by boss or all at once.
/// Items come from GameAssetPool and go back to it when put away.
/// </summary>
public class ItemController : MonoBehaviour
{
    /// <summary>
    /// Where the hero was when the wing lifted him; GamePlayPanel's wing bar counts from here.
    /// </summary>
    public Vector3 heroByWingPoint;

    // Distance between the prize coins a beaten boss leaves in the middle lane.
    private const float PrizeCoinSpace = 2f;
    private const int PrizeCoinCount = 10;

    private List<ItemSpawn> items = new List<ItemSpawn>();
    private List<ItemSpawn> bossItems = new List<ItemSpawn>();
    private List<ZaiJuRoot> zaiJuList = new List<ZaiJuRoot>();

    void Awake()
    {
        PlayerSession.getInstance().itemController = this;
    }

    /// <summary>
    /// An item of a track piece, at the model's place, belonging to the piece (its parent ids).
    /// </summary>
    public void CreateItemOnSpawn(ItemModel itemModel)
    {
        ItemSpawn item = PlaceItem(itemModel, itemModel.getPosition(), itemModel.getRotation());
        if (item != null)
        {
            item.setParentId(itemModel.getParentId());
            item.setParentSubId(itemModel.getParentSubId());
            items.Add(item);
        }
    }

    /// <summary>
    /// An item the boss throws onto the track (isLighting: in the lightning phase); it belongs to
    /// the boss being fought.
    /// </summary>
    public void CreateItemByBoss(ItemModel itemModel, bool isLighting)
    {
        AddBossItem(PlaceItem(itemModel, itemModel.getPosition(), itemModel.getRotation()));
    }

    /// <summary>
    /// A lightning strike of the boss at the model's place.
    /// </summary>
    public void CreateLightingByBoss(ItemModel itemModel)
    {
        AddBossItem(PlaceItem(itemModel, itemModel.getPosition(), itemModel.getRotation()));
    }

    /// <summary>
    /// The launchers on the road in front of the boss: picking one up starts the boss war's second
    /// phase (FaSheQiOnRoad).
    /// </summary>
    public void CreateBossWarFaSheQiItems(Vector3 position)
    {
        GameObject go = new GameObject("FaSheQiOnRoad");
        go.transform.position = new Vector3(position.x, 0.5f, position.z);
        go.AddComponent<BoxCollider>().isTrigger = true;
        FaSheQiOnRoad faSheQi = go.AddComponent<FaSheQiOnRoad>();
        faSheQi.obstructs = new DynamicObstruct[0];
        AddBossItem(faSheQi);
    }

    /// <summary>
    /// A beaten boss leaves a line of coins ahead of where he was.
    /// </summary>
    public void CreateBossPrizeItems(Vector3 position)
    {
        ItemModel coinModel = null;
        foreach (ItemModel model in ConfigContext.GetInstance().GetItemList())
        {
            if (model.getType() == ItemTypeEnum.GoldCoin)
            {
                coinModel = model;
                break;
            }
        }
        if (coinModel == null)
        {
            return;
        }
        Transform hero = PlayerSession.getInstance().heroController.transform;
        Vector3 start = new Vector3(position.x, 0.5f, position.z);
        for (int i = 0; i < PrizeCoinCount; i++)
        {
            ItemSpawn coin = PlaceItem(coinModel, start + hero.forward * (PrizeCoinSpace * i), hero.rotation);
            if (coin != null)
            {
                coin.setParentId(0);
                coin.setParentSubId(0);
                items.Add(coin);
            }
        }
    }

    /// <summary>
    /// The snail the hero rides for lifeTime seconds, hung on the hero's skill node.
    /// </summary>
    public void CreateWoNiu(ItemModel item, Transform skillNode, float lifeTime)
    {
        GameObject prefab = GameAssetPool.GetInstance().GetPrefab(item.getName(), item.getAssetPath());
        GameObject go = Object.Instantiate(prefab) as GameObject;
        go.transform.parent = skillNode;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        ZaiJuRoot zaiJu = go.GetComponent<ZaiJuRoot>();
        // The life time is read when the snail is enabled.
        go.SetActive(false);
        zaiJu.setLifeTime(lifeTime);
        zaiJu.setId(item.SkillId);
        go.SetActive(true);
        zaiJuList.Add(zaiJu);
    }

    public void DestroyZaiJu(int id)
    {
        foreach (ZaiJuRoot zaiJu in zaiJuList)
        {
            if (zaiJu != null && zaiJu.getId() == id)
            {
                Object.Destroy(zaiJu.gameObject);
            }
        }
        zaiJuList.RemoveAll(zaiJu => zaiJu == null || zaiJu.getId() == id);
    }

    /// <summary>
    /// Puts away the items of a track piece (its sub id) once the piece is behind the hero.
    /// </summary>
    public void DestroyItemsByMapId(int subId)
    {
        foreach (ItemSpawn item in items)
        {
            if (item != null && item.getParentSubId() == subId)
            {
                item.setMyActive(false);
            }
        }
        items.RemoveAll(item => item == null || item.getParentSubId() == subId);
    }

    public void DestroyItemsByBossId(int bossId)
    {
        foreach (ItemSpawn item in bossItems)
        {
            if (item != null && item.getParentId() == bossId)
            {
                item.setMyActive(false);
            }
        }
        bossItems.RemoveAll(item => item == null || item.getParentId() == bossId);
    }

    public void DestroyAllItems()
    {
        foreach (ItemSpawn item in items)
        {
            if (item != null)
            {
                item.setMyActive(false);
            }
        }
        foreach (ItemSpawn item in bossItems)
        {
            if (item != null)
            {
                item.setMyActive(false);
            }
        }
        items.Clear();
        bossItems.Clear();
    }

    private ItemSpawn PlaceItem(ItemModel itemModel, Vector3 position, Quaternion rotation)
    {
        ItemSpawn item = GameAssetPool.GetInstance().GetItem(itemModel);
        if (item == null)
        {
            return null;
        }
        item.transform.position = position;
        item.transform.rotation = rotation;
        item.setItemType(itemModel.getType());
        item.setItemPosition(itemModel.getItemPosition());
        item.setMyActive(true);
        return item;
    }

    private void AddBossItem(ItemSpawn item)
    {
        if (item != null)
        {
            item.setParentId(PlayerSession.getInstance().heroController.bossId);
            item.setParentSubId(0);
            bossItems.Add(item);
        }
    }
}
