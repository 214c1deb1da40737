using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The run's assets: the prefabs by name, the track pieces and items made from them (kept for
/// reuse), the audio clips by id, the difficulty the game rule gives, and the ids of the skills,
/// items and pieces the code names.
///
/// The art is not here, so a prefab is a blank placeholder made on first use from the config row
/// of that name: it carries the scripts (and the children they look for) that the code expects of
/// it. Placeholders sit under an inactive holder, so their scripts do not run; a copy made with
/// Instantiate is active, as a prefab's copy is.
/// </summary>
public class GameAssetPool
{
    // Skill_Config ids (2000 + SkillTypeEnum).
    public static int ReliveSkillId = 2001;
    public static int GetGoldCionSkillId = 2002;
    public static int PaperAirplaneSkillId = 2003;
    public static int MangetSkillId = 2004;
    public static int InvincibleSkillId = 2007;
    public static int ShieldSkillId = 2008;
    public static int DoubleGoldCoinSkillId = 2010;
    public static int BossThrowItemId = 2012;
    public static int WingSkillId = 2013;
    public static int WoNiuSkillId = 2014;
    public static int BossLightingId = 2015;
    public static int SuperMagnetSkillId = 2016;

    // Item_Config id of the snail the hero rides (WoNiuSkill).
    public static int WoNiuItemId = 3020;
    // Item_Config id of the missile the boss drops in its lightning phase (DaoDanOnRoad).
    public static int DaoDanItemId = 3301;
    // Item_Config ids of a greeting card's word, a red bag and a gold box on the track.
    public static int GreetingItemId = 3401;
    public static int RedBagItemId = 3402;
    public static int GoldBoxItemId = 3403;

    // Tile_Config ids: the first piece and the guide piece of each scene, and the scene-change piece.
    public static int MapStartId = 101;
    public static int MapGuideId = 102;
    public static int MapStartIdScene2Id = 201;
    public static int MapCuideScene2Id = 202;
    public static int ChangeSceneId = 301;

    // GameRule_Config row that lists the difficulties of a run.
    private static int GameRuleId = 1;

    // Length of a placeholder piece whose row gives none: MapController lays one every 40 units.
    private const float TileLength = 40f;
    private const float LaneOffset = 1.65f;

    private static GameAssetPool instance;

    private GameObject prefabRoot;
    private Dictionary<string, GameObject> prefabDic = new Dictionary<string, GameObject>();
    private Dictionary<int, AudioClip> audioDic = new Dictionary<int, AudioClip>();

    private Transform mapParent;
    private List<MapTile> tilePool = new List<MapTile>();
    private List<ItemSpawn> itemPool = new List<ItemSpawn>();
    private int tileSubId;

    private DiffcultModel[] diffcultArray;
    private int diffcultIndex;

    public static GameAssetPool GetInstance()
    {
        if (instance == null)
        {
            instance = new GameAssetPool();
        }
        return instance;
    }

    /// <summary>
    /// Called by MapController.Start: the pieces and items will go under mapParent. The assets are
    /// made on demand, so they are ready at once and MapController lays the map
    /// (CreateMapTileFinish).
    /// </summary>
    public void CreateGameAsset(Transform mapParent, Transform effectParent)
    {
        this.mapParent = mapParent;
        tilePool.Clear();
        itemPool.Clear();
        PlayerSession.getInstance().mapController.CreateMapTileFinish();
    }

    // ====================== prefabs ======================

    /// <summary>
    /// The prefab of that name (assetPath is where the art would be loaded from).
    /// </summary>
    public GameObject GetPrefab(string name, string assetPath)
    {
        string key = assetPath + "/" + name;
        GameObject prefab;
        if (prefabDic.TryGetValue(key, out prefab) && prefab != null)
        {
            return prefab;
        }
        if (prefabRoot == null)
        {
            prefabRoot = new GameObject("GameAssetPool");
            prefabRoot.SetActive(false);
            Object.DontDestroyOnLoad(prefabRoot);
        }
        prefab = new GameObject(name);
        prefab.transform.parent = prefabRoot.transform;

        TileModel tileModel = FindTileModel(name);
        ItemModel itemModel = FindItemModel(name);
        if (tileModel != null)
        {
            MakeTile(prefab, tileModel);
        }
        else if (itemModel != null)
        {
            MakeItem(prefab, itemModel);
        }
        else
        {
            MakeHero(prefab, name);
        }
        prefabDic[key] = prefab;
        return prefab;
    }

    /// <summary>
    /// A track piece: MapTile, the trigger across its start (MapTileTrigger), its end point (where
    /// the next piece starts, the row's distance ahead) and its item spawn points, two rows 20
    /// units apart in the three lanes.
    /// </summary>
    private void MakeTile(GameObject prefab, TileModel tileModel)
    {
        float length = tileModel.getDistance() > 0 ? tileModel.getDistance() : TileLength;
        MapTile tile = prefab.AddComponent<MapTile>();
        BoxCollider entry = prefab.AddComponent<BoxCollider>();
        entry.isTrigger = true;
        entry.center = new Vector3(0f, 10f, 0.5f);
        entry.size = new Vector3(4 * LaneOffset, 20f, 1f);
        prefab.AddComponent<MapTileTrigger>();
        tile.holes = new BoxCollider[0];
        tile.spawnPoints = new Transform[0];
        tile.itemList = new List<int>();
        tile.endPointCenter = AddChild(prefab.transform, "endPointCenter", new Vector3(0f, 0f, length));
        tile.spawnParent = AddChild(prefab.transform, "spawnParent", Vector3.zero);
        float[] rows = { 10f, 30f };
        float[] lanes = { -LaneOffset, 0f, LaneOffset };
        for (int i = 0; i < rows.Length; i++)
        {
            for (int j = 0; j < lanes.Length; j++)
            {
                AddChild(tile.spawnParent, "spawnPoint" + (i * lanes.Length + j), new Vector3(lanes[j], 0.5f, rows[i]));
            }
        }
    }

    /// <summary>
    /// An item on the track, by its type: coins (GoldCoinRoot), obstacles (ObstructsRoot, a rolling
    /// bucket for the dynamic one; the jumped and slid ones with what a challenge level of them
    /// counts), pickups (ItemRoot, tagged for the skill the hero's trigger fires), the greeting
    /// words (GreetingItem), red bags and gold boxes (CollectionItem), the snail (ZaiJuRoot).
    /// </summary>
    private void MakeItem(GameObject prefab, ItemModel itemModel)
    {
        if (itemModel.id == WoNiuItemId)
        {
            ZaiJuRoot zaiJu = prefab.AddComponent<ZaiJuRoot>();
            zaiJu.ZaiJu = prefab.AddComponent<Animator>();
            return;
        }
        BoxCollider box = prefab.AddComponent<BoxCollider>();
        box.isTrigger = true;
        ItemSpawn item;
        switch (itemModel.getType())
        {
            case ItemTypeEnum.GoldCoin:
            case ItemTypeEnum.SmallGoldCoin:
                GoldCoinRoot coin = prefab.AddComponent<GoldCoinRoot>();
                coin.subGoldCoin = AddChild(prefab.transform, "subGoldCoin", Vector3.zero);
                item = coin;
                break;
            case ItemTypeEnum.shiZhuZhangAi01:
            case ItemTypeEnum.shiZhuZhangAi02:
            case ItemTypeEnum.shiZhuZhangAi03:
            case ItemTypeEnum.MixObstruct:
                item = prefab.AddComponent<ObstructsRoot>();
                AddRiskLevelTrigger(prefab.transform, ObstructPassType.Jump, 2.5f);
                break;
            case ItemTypeEnum.lanSeZhangAi01:
            case ItemTypeEnum.lanSeZhangAi02:
            case ItemTypeEnum.lanSeZhangAi03:
                // The blue barriers are passed by sliding under them.
                item = prefab.AddComponent<ObstructsRoot>();
                ((ObstructsRoot)item).passType = ObstructPassType.Down;
                AddRiskLevelTrigger(prefab.transform, ObstructPassType.Down, 0f);
                break;
            case ItemTypeEnum.DynamicObstruct:
                item = prefab.AddComponent<ObstructsRoot>();
                Transform bucketNode = AddChild(prefab.transform, "Bucket", Vector3.zero);
                bucketNode.gameObject.AddComponent<Rigidbody>();
                bucketNode.gameObject.AddComponent<BoxCollider>();
                Bucket bucket = bucketNode.gameObject.AddComponent<Bucket>();
                bucket.parentObject = item;
                item.obstructs = new DynamicObstruct[] { bucket };
                break;
            default:
                if (itemModel.id == DaoDanItemId)
                {
                    item = prefab.AddComponent<DaoDanOnRoad>();
                    break;
                }
                if (itemModel.id == GreetingItemId)
                {
                    item = prefab.AddComponent<GreetingItem>();
                    break;
                }
                if (itemModel.id == RedBagItemId || itemModel.id == GoldBoxItemId)
                {
                    CollectionItem collection = prefab.AddComponent<CollectionItem>();
                    collection.collectionItemType = itemModel.id == RedBagItemId ? CollectionItemType.RedBag : CollectionItemType.GoldBox;
                    item = collection;
                    break;
                }
                item = prefab.AddComponent<ItemRoot>();
                prefab.tag = GetSkillTag(itemModel.SkillId);
                break;
        }
        if (item.obstructs == null)
        {
            item.obstructs = new DynamicObstruct[0];
        }
    }

    /// <summary>
    /// What a challenge level of obstacles counts (RiskLevelObstructTrigger, with the obstacle's
    /// pass type): a trigger that high above the obstacle. A jumped pillar's is above a running
    /// hero's head, so only a hero jumping over it goes through; a slid-under barrier's is the
    /// barrier's own place, which the hero passes through under it.
    /// </summary>
    private void AddRiskLevelTrigger(Transform obstacle, ObstructPassType passType, float height)
    {
        GameObject trigger = AddChild(obstacle, "riskLevelTrigger", new Vector3(0f, height, 0f)).gameObject;
        trigger.AddComponent<BoxCollider>().isTrigger = true;
        trigger.AddComponent<RiskLevelObstructTrigger>().passType = passType;
    }

    private string GetSkillTag(int skillId)
    {
        if (skillId == MangetSkillId) return HeroController.MAGNET;
        if (skillId == ShieldSkillId) return HeroController.SHIELD;
        if (skillId == WingSkillId) return HeroController.WING;
        if (skillId == PaperAirplaneSkillId) return HeroController.PAPERAIRPLANE;
        if (skillId == InvincibleSkillId) return HeroController.INVINCIBLE;
        return "Untagged";
    }

    /// <summary>
    /// A hero, outfit or boss model: HeroInfo with its Animator and mesh, and the FlyBone the hero's
    /// magnet is hung on; a boss also flies off when beaten (BossOverAnimation).
    /// </summary>
    private void MakeHero(GameObject prefab, string name)
    {
        prefab.AddComponent<Animator>();
        HeroInfo heroInfo = prefab.AddComponent<HeroInfo>();
        heroInfo.heroMeshRender = prefab.AddComponent<SkinnedMeshRenderer>();
        heroInfo.flyBone = AddChild(prefab.transform, "FlyBone", Vector3.zero).gameObject;
        List<ClothesModel> clothesList = ConfigContext.GetInstance().GetClothesList();
        if (clothesList != null)
        {
            foreach (ClothesModel clothes in clothesList)
            {
                if (clothes.getClothesName() == name)
                {
                    heroInfo.clothesId = clothes.Id;
                    heroInfo.id = clothes.getClotheOwner();
                    return;
                }
            }
        }
        List<HeroModel> heroList = ConfigContext.GetInstance().GetHeroList();
        if (heroList != null)
        {
            foreach (HeroModel hero in heroList)
            {
                if (hero.Name == name)
                {
                    heroInfo.id = hero.Id;
                    if (hero.GetHeroType() == HeroType.Boss)
                    {
                        BossOverAnimation over = prefab.AddComponent<BossOverAnimation>();
                        over.tweenRotation = prefab.AddComponent<TweenRotation>();
                        over.boomPrizeEffect = AddChild(prefab.transform, "boomPrizeEffect", Vector3.zero).gameObject;
                    }
                    return;
                }
            }
        }
    }

    private Transform AddChild(Transform parent, string name, Vector3 localPosition)
    {
        Transform child = new GameObject(name).transform;
        child.parent = parent;
        child.localPosition = localPosition;
        return child;
    }

    private TileModel FindTileModel(string name)
    {
        List<TileModel> list = ConfigContext.GetInstance().GetTileList();
        if (list != null)
        {
            foreach (TileModel tile in list)
            {
                if (tile.getName() == name) return tile;
            }
        }
        return null;
    }

    private ItemModel FindItemModel(string name)
    {
        List<ItemModel> list = ConfigContext.GetInstance().GetItemList();
        if (list != null)
        {
            foreach (ItemModel item in list)
            {
                if (item.getName() == name) return item;
            }
        }
        return null;
    }

    // ====================== track pieces ======================

    /// <summary>
    /// A piece of that id that is not on the track (not in tileList and put away), else a new one.
    /// </summary>
    public MapTile GetTileById(int id, List<MapTile> tileList)
    {
        foreach (MapTile pooled in tilePool)
        {
            if (pooled != null && pooled.getId() == id && !pooled.gameObject.activeSelf
                && (tileList == null || !tileList.Contains(pooled)))
            {
                return pooled;
            }
        }
        TileModel model = ConfigContext.GetInstance().GetTileByID(id);
        GameObject prefab = GetPrefab(model.getName(), model.getAssetPath());
        MapTile tile = (Object.Instantiate(prefab) as GameObject).GetComponent<MapTile>();
        if (mapParent != null)
        {
            tile.transform.parent = mapParent;
        }
        tile.setId(model.getId());
        tile.setSceneId(model.getSceneId());
        tile.setTileType(model.getType());
        tile.setDifficult(model.getDifficult());
        tile.setDistance(model.getDistance());
        tileSubId++;
        tile.setSubId(tileSubId);
        tilePool.Add(tile);
        return tile;
    }

    public MapTile GetTileById(int mapId)
    {
        return GetTileById(mapId, null);
    }

    /// <summary>
    /// A piece of that type in that scene, picked at random.
    /// </summary>
    public MapTile GetRandomTileBySceneType(List<MapTile> tileList, TileTypeEnum tileType, int sceneId)
    {
        List<TileModel> list = new List<TileModel>();
        foreach (TileModel tile in ConfigContext.GetInstance().GetTileList())
        {
            if (tile.getType() == tileType && tile.getSceneId() == sceneId)
            {
                list.Add(tile);
            }
        }
        if (list.Count == 0)
        {
            Debug.Log("no tile of type " + tileType + " in scene " + sceneId);
            return null;
        }
        return GetTileById(list[Random.Range(0, list.Count)].getId(), tileList);
    }

    // ====================== items ======================

    /// <summary>
    /// An item of that kind that is not in use (put away), else a new one at the model's place.
    /// </summary>
    public ItemSpawn GetItem(ItemModel itemModel)
    {
        foreach (ItemSpawn pooled in itemPool)
        {
            if (pooled != null && pooled.getId() == itemModel.id && !pooled.gameObject.activeSelf)
            {
                return pooled;
            }
        }
        GameObject prefab = GetPrefab(itemModel.getName(), itemModel.getAssetPath());
        GameObject go = Object.Instantiate(prefab, itemModel.getPosition(), itemModel.getRotation()) as GameObject;
        ItemSpawn item = go.GetComponent<ItemSpawn>();
        if (item == null)
        {
            return null;
        }
        if (mapParent != null)
        {
            item.transform.parent = mapParent;
        }
        item.setId(itemModel.id);
        itemPool.Add(item);
        return item;
    }

    /// <summary>
    /// Frees the items that are put away (picked up or passed); MapController calls it every so
    /// many pieces.
    /// </summary>
    public void DeleteItems()
    {
        foreach (ItemSpawn item in itemPool)
        {
            if (item != null && !item.gameObject.activeSelf)
            {
                Object.Destroy(item.gameObject);
            }
        }
        itemPool.RemoveAll(item => item == null || !item.gameObject.activeSelf);
    }

    // ====================== audio ======================

    /// <summary>
    /// The clip of an Audio_Config row (named after the row), or null for an unknown id.
    /// </summary>
    public AudioClip GetAudioClip(int id)
    {
        AudioClip clip;
        if (audioDic.TryGetValue(id, out clip))
        {
            return clip;
        }
        AudioModel model = ConfigContext.GetInstance().GetAudioModelById(id);
        if (model == null)
        {
            return null;
        }
        clip = new AudioClip();
        clip.name = model.Name;
        audioDic[id] = clip;
        return clip;
    }

    // ====================== difficulty ======================

    /// <summary>
    /// Reads the difficulties of the game rule and starts at the first.
    /// </summary>
    public void GetDiffcultArrayByGameRule()
    {
        diffcultArray = ConfigContext.GetInstance().GetGameRuleByID(GameRuleId).getDiffcultList();
        diffcultIndex = 0;
    }

    public DiffcultModel GetCurrentDiffcultModel()
    {
        return ConfigContext.GetInstance().GetDiffcultById(diffcultArray[diffcultIndex].getId());
    }

    public void ResetDiffcult()
    {
        diffcultIndex = 0;
    }

    /// <summary>
    /// The items of the current difficulty.
    /// </summary>
    public List<ItemModel> GetItemListByDiffcultId()
    {
        return ConfigContext.GetInstance().GetItemListByDiffcultId(diffcultArray[diffcultIndex].getId());
    }
}
