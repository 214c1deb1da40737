/*
 * Streams the running track as a short rolling chain of pooled tile objects, with one tile
 * appended at the far end as the hero advances. RestartSetup clears the chain and schedules
 * CreateMapTileFinish. That method chooses the mode (activity, risk level or default run), and
 * StartTile lays tileCountMax tiles over as many frames and then initialises the hero. Outside
 * activity mode, CreateMapTile then appends a tile for every 40 units of hero z. UpdateTile,
 * UpdateNewTile and UpdateRiskLevelTile each choose and configure a tile, snap it to the previous
 * tile's endPointCenter and retire the oldest one. Fields such as nextId, bossWar, sceneId and the
 * counters carry state from one append to the next.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MapController : MonoBehaviour
{
    /// <summary>
    /// Passed with effectParent to GameAssetPool.CreateGameAsset in Start.
    /// </summary>
    public Transform mapParent;//场景父节点
    public Transform effectParent;

    /// <summary>
    /// Live tiles in placement order. Index 0 is the oldest and is the one retired; the last entry
    /// is where the next tile attaches.
    /// </summary>
    public List<MapTile> tileList;

    /// <summary>
    /// Window size. StartTile lays this many tiles up front, and each append past it retires
    /// tileList[0], so a full list stays at five entries.
    /// </summary>
    private int tileCountMax = 5;

    private ForkRoadType forkRoadType = ForkRoadType.Tile;
    /// <summary>
    /// Loaded from the current difficulty model in Awake and RestartSetup. UpdateTile counts it
    /// down once per appended tile unless forkRoadType is BossWar.
    /// </summary>
    private int tileLoopCount;
    private bool forkFlag = false;
    private ForkRoadModel forkRoadInfo;
    private bool isUpdate = true;
    /// <summary>
    /// Tiles passed so far. UpdateTile and UpdateNewTile raise it before their table lookups, and
    /// UpdateNewTile counts only layout-chain tiles, not guide, boss filler or scene-change tiles.
    /// RestartSetup zeroes it, and activity mode overwrites it with the session's MapTileCount.
    /// </summary>
    private int tileCount = 0;
    /// <summary>
    /// Kept so RestartSetup can stop the endless CreateMapTile loop before it empties tileList.
    /// </summary>
    private IEnumerator createMapTileRoutine;
    /// <summary>
    /// Raised only by UpdateTile's non-boss branch and read through GetSpeedAndBossCount; nothing
    /// in this class resets it.
    /// </summary>
    private int speedAndBossCount = 0;

    public TileSortTypeEnum tileSortType = TileSortTypeEnum.TypeA;
    public int maxOneTileTypeCount = 32;

    public int maxTileTypeCount = 1;

    /// <summary>
    /// Appends since the last item purge. UpdateNewTile and UpdateRiskLevelTile call DeleteItems
    /// when it exceeds deleteItemMaxCount and restart it at 1. With 30, the 31st append purges, and
    /// so does every 30th append after that.
    /// </summary>
    private int delteItemCount = 0;

    public int deleteItemMaxCount = 30;

    /// <summary>
    /// A new layout chain started while tileCount is at most this value is drawn from the easy
    /// pool; a chain started above it comes from the general pool.
    /// </summary>
    public int easyTileCount = 40;

    /// <summary>
    /// One-shot flag set by DeleteBossPrize. The next non-boss UpdateTile call passes it on through
    /// setBossWarPrize and then clears it.
    /// </summary>
    private bool isDeleteBossPrizeRoad = false;

    private List<char> firstFive;//第一个五排
    private bool isFirstFive = false;

    /// <summary>
    /// While this is BossWar, appends become plain Line tiles at bossWarSpeed with no items, until
    /// ChangeBossWarType sets it back. In UpdateNewTile this happens only once nextId is 0.
    /// </summary>
    public BossWarEnum bossWar;

    private bool isGuide = false;

    /// <summary>
    /// Id of the next record in the current layout chain. A value of 0 means the chain has ended,
    /// so UpdateNewTile starts a new one, and pending boss or scene-change tiles wait for it.
    /// </summary>
    private int nextId = 0;

    /// <summary>
    /// Boss id taken from the speed table row that armed the boss war, and applied later to the
    /// tile that ends the chain.
    /// </summary>
    private int nowBossId = 0;

    /// <summary>
    /// Hero speed copied from the tile that opened the boss war and given to every filler Line tile
    /// during it.
    /// </summary>
    private float bossWarSpeed = 16;

    private bool isChangeScene;
    private int sceneId = 1;
    /// <summary>
    /// Length of a scene change in appended tiles. With 10, counts 1 to 9 place the ChangeSceneId
    /// tile, using item model type 1 on count 1 and type 0 on counts 2 to 9. Count 10 flips
    /// sceneId, places a Bridge tile from the new scene with type 2 items and resets the count to
    /// 0.
    /// </summary>
    public int transformSceneMaxCount = 10;
    private int transformSceneCount;

    /// <summary>
    /// Boss id of the running risk level. While it is non-zero, the next non-boss risk tile opens a
    /// boss war; ChangeBossWarType(NoBossWar) clears it.
    /// </summary>
    private int riskLevelBossId;

    /// <summary>
    /// Loads the difficulty table and reads the tile count of the current difficulty. It also
    /// registers this controller as PlayerSession.mapController and loads the firstFive list from
    /// the session.
    /// </summary>
    private void Awake()
    {
        // The difficulty array has to be built before the next line reads the current difficulty
        // model.
        GameAssetPool.GetInstance().GetDiffcultArrayByGameRule();
        tileLoopCount = GameAssetPool.GetInstance().GetCurrentDiffcultModel().getTilesCount();
        PlayerSession.getInstance().mapController = this;
        firstFive = PlayerSession.getInstance().GetFirstFive();
    }

    /// <summary>
    /// 获取已经穿越的平台数量
    /// </summary>
    /// <returns></returns>
    public int GetTileCount()
    {
        return tileCount;
    }

    /// <summary>
    /// 获取难度速度计数器
    /// </summary>
    /// <returns></returns>
    public int GetSpeedAndBossCount()
    {
        return speedAndBossCount;
    }

    public int getNowSceneId()
    {
        return sceneId;
    }

    private void Start()
    {
        GameAssetPool.GetInstance().CreateGameAsset(mapParent,effectParent);
    }

    /// <summary>
    /// Tears down the track and schedules a rebuild. It stops the follow loop so it cannot append
    /// to the emptied list, retires each live tile through DelayDestroy, and resets the difficulty,
    /// tileLoopCount, forkFlag and tileCount. CreateMapTileFinish then runs 0.6 s later.
    /// </summary>
    public void RestartSetup()
    {
        if (createMapTileRoutine != null)
        {
            StopCoroutine(createMapTileRoutine);
            createMapTileRoutine = null;
        }
        for (int i = 0; i < tileList.Count; i++)
        {
            StartCoroutine(DelayDestroy(tileList[i]));
        }
        
        GameAssetPool.GetInstance().ResetDiffcult();
        // Each DelayDestroy call already holds its own tile reference, so clearing the list here
        // does not stop those tiles from being hidden.
        tileList.Clear();
        tileLoopCount = GameAssetPool.GetInstance().GetCurrentDiffcultModel().getTilesCount();
        forkFlag = false;
        tileCount = 0;
        // Invoke finds the method by name, so renaming CreateMapTileFinish silently breaks the
        // rebuild.
        Invoke("CreateMapTileFinish",0.6f);
    }

    /// <summary>
    /// Picks the mode by priority: activity first, then risk level, then the default run. Activity
    /// mode resumes tileCount from the session's MapTileCount. Risk-level mode takes the chain
    /// start id, its scene and the level's boss id from RiskLevelController and config. The default
    /// run draws a random scene, and StartTile then builds the opening tiles.
    /// </summary>
    public void CreateMapTileFinish()
    {
        if (PlayerSession.getInstance().NowActivityId != 0)
        {
            ActivityController.GetInstance().Start();
            tileCount = PlayerSession.getInstance().MapTileCount;
        }
        else if (RiskLevelController.GetInstance().NowRiskLevelId != 0)
        {
            RiskLevelController.GetInstance().InitRiskLevel();
            nextId = RiskLevelController.GetInstance().nowTileAndItemId;
            TileAndItemModel tileAndItemModel = ConfigContext.GetInstance().GetRiskLevelTileAndItemModelById(nextId);
            sceneId = tileAndItemModel.getSceneId();
            riskLevelBossId = RiskLevelController.GetInstance().GetRiskLevelModel().getBossId();
        }
        else
        {
            RandomSceneId();
        }
        StartCoroutine(StartTile());
    }

    /// <summary>
    /// 随机场景标识(场景自动切换)
    /// </summary>
    private void RandomSceneId()
    {
        // Range(0, 100) on ints returns 0 to 99, so results of 50 to 99 give scene 1 and 0 to 49
        // give scene 2, an even split. The light map is then switched to match.
        int result = UnityEngine.Random.Range(0, 100);
        sceneId = result >= 50 ? 1 : 2;
        LightMapInit.getInstance().ChangeLightMap(sceneId);
    }

    /// <summary>
    /// Lays tileCountMax tiles, one per frame, through the append method for the current mode. The
    /// first call finds tileList empty and places the start tile at the origin. The hero is
    /// initialised only after the opening tiles exist, and only non-activity modes then start the
    /// distance-driven loop, so activity mode gets no further tiles from here.
    /// </summary>
    private IEnumerator StartTile()
    {
        int i = 0;
        while (i < tileCountMax)
        {
            if (PlayerSession.getInstance().NowActivityId == 0)
            {
                if (RiskLevelController.GetInstance().NowRiskLevelId !=
                    0)
                {
                    UpdateRiskLevelTile();
                }
                else
                {
                    UpdateNewTile();
                }
            }
            else
            {
                UpdateTile(RoadDirectionTypeEnum.Default);
            }
            yield return null;
            i++;
        }
        PlayerSession.getInstance().heroController.InitHero();
        if (PlayerSession.getInstance().NowActivityId == 0)
        {
            createMapTileRoutine = CreateMapTile();
            StartCoroutine(createMapTileRoutine);
        }
    }

    /// <summary>
    /// Polls every frame without end. Once hero z passes roadDistance * mapNum + 10, one tile is
    /// appended and the threshold moves 40 further, so appends trigger at z 50, 90, 130 and so on.
    /// Only world z is compared.
    /// </summary>
    private IEnumerator CreateMapTile()
    {
        int mapNum = 1;
        int roadDistance = 40;
        while (true)
        {
            // Once a guide tile has been placed, the threshold after the loop's first append
            // becomes 250 (mapNum 6) instead of 90. isGuide is cleared, so this happens once.
            if (isGuide && mapNum == 2)
            {
                mapNum = 6;
                isGuide = false;
            }
            if (PlayerSession.getInstance().heroController.gameObject.transform.position.z
                > (roadDistance * mapNum + 10))
            {
                mapNum++;
                if (RiskLevelController.GetInstance().NowRiskLevelId !=
                    0)
                {
                    UpdateRiskLevelTile();
                }
                else
                {
                    UpdateNewTile();
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// 随机地图组合类型（第二模式）
    /// </summary>
    private void RandomTileType()
    {
        isFirstFive = false;
        int index = UnityEngine.Random.Range(0, maxTileTypeCount);
        switch (index)
        {
            case 0:
                tileSortType = TileSortTypeEnum.TypeA;
                break;
            case 1:
                tileSortType = TileSortTypeEnum.TypeB;
                break;
            case 2:
                tileSortType = TileSortTypeEnum.TypeC;
                break;
            case 3:
                tileSortType = TileSortTypeEnum.TypeD;
                break;
            case 4:
                tileSortType = TileSortTypeEnum.TypeE;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 获取第一个五格地图类型（第二模式）
    /// </summary>
    private void GetFirstFiveTileType()
    {
        if (firstFive != null)
        {
            if (firstFive.Count > 0)
            {
                isFirstFive = true;
                char value = firstFive[UnityEngine.Random.Range(0, firstFive.Count)];
                switch (value)
                {
                    case '1':
                        tileSortType = TileSortTypeEnum.TypeFirst5A;
                        break;
                    case '2':
                        tileSortType = TileSortTypeEnum.TypeFirst5B;
                        break;
                    case '3':
                        tileSortType = TileSortTypeEnum.TypeFirst5C;
                        break;
                    case '4':
                        tileSortType = TileSortTypeEnum.TypeFirst5D;
                        break;
                    case '5':
                        tileSortType = TileSortTypeEnum.TypeFirst5E;
                        break;
                    default:
                        break;
                }
                firstFive.Remove(value);
                PlayerSession.getInstance().SaveFirstFive(firstFive);
            }
        }
    }

    /// <summary>
    /// 更新地图平台(背面穿越有岔路)
    /// </summary>
    public void UpdateTile(RoadDirectionTypeEnum roadDirectionType)
    {
        // Append used in activity mode, driven by the activity tile sort table indexed by
        // tileCount. The first tile goes at the origin with no items and sets the scene and light
        // map. Each later tile is either a boss-war filler Line tile or the next table entry,
        // configured with speed, item id, boss data, difficulty and sort type.
        MapTile tile;
        Vector3 position = Vector3.zero;
        Quaternion rotation = Quaternion.identity;
        if (tileList.Count == 0)
        {
            TileSortModel tileSortModel = null;
            if (PlayerSession.getInstance().NowActivityId != 0)
            {
                tileSortModel = ConfigContext.GetInstance().GetActivityTileSortByTilesCount(tileCount);
            }
            tile = GameAssetPool.GetInstance().GetTileById(tileSortModel.getTileId(), tileList);
            tile.setIsCreateItem(BossWarEnum.NoCreateItems);
            sceneId = tile.getSceneId();
            LightMapInit.getInstance().ChangeLightMap(sceneId);
        }
        else
        {
            if (bossWar == BossWarEnum.BossWar)
            {
                tile = GameAssetPool.GetInstance().GetRandomTileBySceneType(tileList, TileTypeEnum.Line,sceneId);
                sceneId = tile.getSceneId();
                tile.setHeroSpeed(bossWarSpeed);
                tile.setIsCreateItem(BossWarEnum.NoCreateItems);
            }
            else
            {
                // Counters move before the lookup, so starting from tileCount 0 the first appended
                // tile reads the entry for 1.
                tileCount++;
                speedAndBossCount++;
                delteItemCount++;

                PlayerSession.getInstance().MapTileCount++;
                TileSortModel tileSortModel = null;
                if (PlayerSession.getInstance().NowActivityId != 0)
                {
                    tileSortModel = ConfigContext.GetInstance().GetActivityTileSortByTilesCount(tileCount);
                }
                tile = GameAssetPool.GetInstance().GetTileById(tileSortModel.getTiles(), tileList);
                if (isDeleteBossPrizeRoad == true)
                {
                    tile.setBossWarPrize();
                    isDeleteBossPrizeRoad = false;
                }

                // A ForkRoad tile stores a random fork configuration and raises forkFlag.
                if (tile.getTileType() == TileTypeEnum.ForkRoad)
                {
                    //随机分叉路模式
                    forkRoadInfo = ConfigContext.GetInstance().GetRandomForkRoad();
                    forkFlag = true;
                }

                if (PlayerSession.getInstance().NowActivityId != 0)
                {
                    tile.setHeroSpeed(tileSortModel.getHeroSpeed());
                    tile.setTileItemId(tileSortModel.getTileItemId());
                }

                // Each normal entry can switch bossWar on. From then on, calls take the filler
                // branch above until ChangeBossWarType resets it.
                bossWar = tileSortModel.getBossWar();
                tile.setBossId(tileSortModel.getBossId());
                tile.setBossWar(bossWar);
               
                sceneId = tile.getSceneId();
                tile.setMapTileDiffcult(tileSortModel.getDiffcult());
                // The boss tile's own speed becomes bossWarSpeed for the filler tiles that follow.
                // The boss banner is shown, and no items are spawned on this tile.
                if (bossWar == BossWarEnum.BossWar)
                {
                    bossWarSpeed = tile.getHeroSpeed();
                    GamePlayPanelController.getInstance().ShowBossComing();
                    tile.setIsCreateItem(BossWarEnum.NoCreateItems);
                }
                else
                {
                    tile.setIsCreateItem(BossWarEnum.CreateItems);
                }
                tile.setTileSortType(tileSortModel.getTileSortType());
            }

            // The new tile's pose is copied from the last live tile's endPointCenter so that
            // consecutive tiles join end to start. It has to be read before the new tile is added
            // to the list.
            MapTile toPosTile = tileList[tileList.Count - 1];
            switch (toPosTile.getTileType())
            {
                case TileTypeEnum.Line:
                    position = new Vector3(toPosTile.endPointCenter.position.x,
                            toPosTile.endPointCenter.position.y, toPosTile.endPointCenter.position.z);
                    rotation = toPosTile.endPointCenter.rotation;
                    break;
                case TileTypeEnum.Narrow:
                    position = new Vector3(toPosTile.endPointCenter.position.x,
                            toPosTile.endPointCenter.position.y, toPosTile.endPointCenter.position.z);
                    rotation = toPosTile.endPointCenter.rotation;
                    break;
                case TileTypeEnum.Ramp:
                    position = new Vector3(toPosTile.endPointCenter.position.x,
                           toPosTile.endPointCenter.position.y, toPosTile.endPointCenter.position.z);
                    rotation = toPosTile.endPointCenter.rotation;
                    break;
                case TileTypeEnum.ForkRoad:
                    switch (roadDirectionType)
                    {
                        case RoadDirectionTypeEnum.Middle:
                            position = new Vector3(toPosTile.endPointCenter.position.x,
                            toPosTile.endPointCenter.position.y, toPosTile.endPointCenter.position.z);
                            rotation = toPosTile.endPointCenter.rotation;
                            break;
                        case RoadDirectionTypeEnum.Left:
                            break;
                        case RoadDirectionTypeEnum.Right:
                            break;
                        default:
                            break;
                    }
                    break;
                case TileTypeEnum.Spiral:
                    position = new Vector3(toPosTile.endPointCenter.position.x,
                            toPosTile.endPointCenter.position.y, toPosTile.endPointCenter.position.z);
                    rotation = toPosTile.endPointCenter.rotation;
                    break;
                default:
                    position = new Vector3(toPosTile.endPointCenter.position.x,
                            toPosTile.endPointCenter.position.y, toPosTile.endPointCenter.position.z);
                    rotation = toPosTile.endPointCenter.rotation;
                    break;
            }
        }
        tile.gameObject.transform.position = position;
        tile.gameObject.transform.rotation = rotation;
        tile.setMyActive(true);
        tileList.Add(tile);
        if (forkRoadType != ForkRoadType.BossWar)
        {
            tileLoopCount--;
        }
        // Trimming after Add keeps a full list at tileCountMax. The removed tile is hidden a frame
        // later by DelayDestroy rather than at once.
        if (tileList.Count > tileCountMax)
        {
            MapTile deleteTile = tileList[0];
            tileList.RemoveAt(0);
            StartCoroutine(DelayDestroy(deleteTile));
        }
    }

    /// <summary>
    /// 更新地图平台(不用背面穿越)
    /// </summary>
    public void UpdateNewTile()
    {

        // Append for the default run. The first call places the scene's start tile at the origin.
        // Later calls choose, in this order: the first-play guide tile, a boss-war filler Line
        // tile, a scene-change tile, or the next tile of a layout chain. A chain tile's speed
        // table row may arm a boss war or a scene change, and the boss and scene-change tiles wait
        // until the chain in progress ends (nextId 0).
        MapTile tile;
        Vector3 position = Vector3.zero;
        Quaternion rotation = Quaternion.identity;
        if (tileList.Count == 0)
        {
            // Scene 2 has its own start tile; any scene id other than 1 or 2 falls back to
            // MapStartId.
            int startId = GameAssetPool.MapStartId;
            if (sceneId == 1)
            {
                startId = GameAssetPool.MapStartId;
            }
            else if (sceneId == 2)
            {
                startId = GameAssetPool.MapStartIdScene2Id;
            }
            tile = GameAssetPool.GetInstance().GetTileById(startId, tileList);
            tile.setIsCreateItem(BossWarEnum.NoCreateItems);
        }
        else
        {
            delteItemCount++;
            if (delteItemCount > deleteItemMaxCount)
            {
                delteItemCount = 1;
                GameAssetPool.GetInstance().DeleteItems();
            }
            // First play places a guide tile for the current scene. The session then records it,
            // and isGuide makes CreateMapTile push out its next threshold.
            if (PlayerSession.getInstance().PlayerInfo.IsFirstPlayGame == 1)
            {//新手引导
                int mapId = GameAssetPool.MapGuideId;
                if (sceneId == 1)
                {
                    mapId = GameAssetPool.MapGuideId;
                }
                else if (sceneId == 2)
                {
                    mapId = GameAssetPool.MapCuideScene2Id;
                }
                tile = GameAssetPool.GetInstance().GetTileById(mapId);
                tile.setIsCreateItem(BossWarEnum.NoCreateItems);
                PlayerSession.getInstance().SaveFirstPlayGame();
                PlayerSession.getInstance().IsGuide = true;
                isGuide = true;
                //新手引导开始
                DataEyeEvent.GetInstance().GuideEvent(GuideEnum.GameOperateGuide, true);
            }
            else
            {
                TileAndItemModel tileAndItemModel = null;
                // Boss filler runs only between chains, so a boss war armed mid-chain lets that
                // chain finish first.
                if (bossWar == BossWarEnum.BossWar && nextId == 0)
                {
                    tile = GameAssetPool.GetInstance().GetRandomTileBySceneType(tileList, TileTypeEnum.Line,sceneId);
                    tile.setHeroSpeed(bossWarSpeed);
                    tile.setIsCreateItem(BossWarEnum.NoCreateItems);
                }
                else if (isChangeScene == true && nextId == 0)
                {
                    //场景切换
                    transformSceneCount++;
                    // A scene change is in progress; see transformSceneMaxCount for the tile
                    // sequence. Each transition tile keeps the hero's current move speed.
                    TransfromItemModel transfromItemModel = null;
                    if (transformSceneCount == 1)
                    {
                        tile = GameAssetPool.GetInstance().GetTileById(GameAssetPool.ChangeSceneId, tileList);
                        transfromItemModel = ConfigContext.GetInstance().GetRandomTransfromItemModelByType(1);
                    }
                    else if (transformSceneCount >= transformSceneMaxCount)
                    {
                        transformSceneCount = 0;

                        isChangeScene = false;
                        // Flips between scene 1 and scene 2; any other id becomes 1.
                        sceneId = sceneId == 1 ? 2 : 1;
                        transfromItemModel = ConfigContext.GetInstance().GetRandomTransfromItemModelByType(2);
                        tile = GameAssetPool.GetInstance().GetRandomTileBySceneType(tileList, TileTypeEnum.Bridge,sceneId);
                    }
                    else
                    {
                        tile = GameAssetPool.GetInstance().GetTileById(GameAssetPool.ChangeSceneId, tileList);
                        transfromItemModel = ConfigContext.GetInstance().GetRandomTransfromItemModelByType(0);
                    }
                    tile.setItemTypeList(transfromItemModel.getItemTypeList());
                    tile.setHeroSpeed(PlayerSession.getInstance().heroMoveController.getMoveSpeed());
                }
                else
                {
                    // Only chain tiles advance tileCount.
                    tileCount++;
                    // No chain is in progress, so a new one starts. With easyTileCount 40, a chain
                    // begun at tileCount 40 comes from the easy pool and keeps running past 40,
                    // while a chain begun at 41 comes from the general pool.
                    if (nextId == 0)
                    {
                        if (tileCount > easyTileCount)
                        {
                            nextId = ConfigContext.GetInstance().GetRandomTileAndItemId(sceneId);
                        }
                        else
                        {
                            nextId = ConfigContext.GetInstance().GetRandomEasyTileAndItemId(sceneId);
                        }
                    }
                    tileAndItemModel = ConfigContext.GetInstance().GetTileAndItemModelById(nextId);
                    // Advances the chain; a next id of 0 marks this tile as the chain's last.
                    nextId = tileAndItemModel.getNextId();

                    // The record names a tile type, and a concrete tile of that type is picked at
                    // random.
                    int id = ConfigContext.GetInstance().GetRandomTileIdByTileType(tileAndItemModel.getTileType());
                    tile = GameAssetPool.GetInstance().GetTileById(id, tileList);

                    tile.setIsCreateItem(BossWarEnum.CreateItems);
                    tile.setItemTypeList(tileAndItemModel.getItemTypeList());

                    // Past 998 tiles, the speed is fixed at the top value and the speed table's
                    // boss and scene-change triggers are no longer consulted.
                    if (tileCount > 998)
                    {
                        tile.setHeroSpeed(MyParameter.topFloatSpeed);
                    }
                    else
                    {
                        TileSpeedModel tileSpeedModel = ConfigContext.GetInstance().GetTileSpeedByTilesCount(tileCount);
                        tile.setHeroSpeed(tileSpeedModel.getHeroSpeed());
                        int bossId = tileSpeedModel.getBossId();
                        // A boss row is taken up only while no boss war is armed, and its id is
                        // held in nowBossId.
                        if (bossWar == BossWarEnum.NoBossWar)
                        {
                            bossWar = (bossId == 0) ? BossWarEnum.NoBossWar : BossWarEnum.BossWar;
                            if (bossId != 0)
                            {
                                nowBossId = bossId;
                            }
                            tile.setBossWar(BossWarEnum.NoBossWar);
                            tile.setIsCreateItem(BossWarEnum.CreateItems);
                        }
                        // The armed boss lands on the tile that ends the chain. For example, in a
                        // chain of three tiles armed on its first tile, the first two tiles get
                        // items and the third becomes the boss tile, which also sets bossWarSpeed
                        // and shows the banner.
                        if (bossWar == BossWarEnum.BossWar)
                        {
                            if (nextId == 0)
                            {
                                tile.setBossId(nowBossId);
                                tile.setBossWar(bossWar);
                                bossWarSpeed = tile.getHeroSpeed();
                                GamePlayPanelController.getInstance().ShowBossComing();
                                tile.setIsCreateItem(BossWarEnum.NoCreateItems);
                            }
                            else
                            {
                                tile.setBossWar(BossWarEnum.NoBossWar);
                                tile.setIsCreateItem(BossWarEnum.CreateItems);
                            }
                        }
                        // The scene-change flag is taken up the same way and marked on the tile
                        // that ends the chain. The transition tiles begin on the next append.
                        if (isChangeScene == false)
                        {
                            isChangeScene = tileSpeedModel.getIsChangeScene();
                            tile.isChangeScene = false;
                        }
                        if (isChangeScene == true)
                        {
                            if (nextId == 0)
                            {
                                tile.isChangeScene = true;
                            }
                            else
                            {
                                tile.isChangeScene = false;
                            }
                        }
                    }
                }
            }

            // The pose comes from the previous tile's end point, as in UpdateTile.
            MapTile toPosTile = tileList[tileList.Count - 1];
                position = new Vector3(toPosTile.endPointCenter.position.x,
                        toPosTile.endPointCenter.position.y, toPosTile.endPointCenter.position.z);
                rotation = toPosTile.endPointCenter.rotation;
        }

        tile.gameObject.transform.position = position;
        tile.gameObject.transform.rotation = rotation;

        tile.setMyActive(true);

        tileList.Add(tile);

        if (tileList.Count > tileCountMax)
        {
            MapTile deleteTile = tileList[0];

            tileList.RemoveAt(0);

            StartCoroutine(DelayDestroy(deleteTile));
        }
    }

    /// <summary>
    /// 地图6方模式平台
    /// </summary>
    private void UpdateRiskLevelTile()
    {

        // Append for a risk level. The first call places the scene's start tile at the origin and
        // applies the light map. Later calls add boss filler during a boss war, or else follow the
        // level's layout chain, taking hero speed from each record. When the chain ends it
        // restarts at the level's start id, so the layout repeats.
        MapTile tile;
        Vector3 position = Vector3.zero;
        Quaternion rotation = Quaternion.identity;
        if (tileList.Count == 0)
        {
            int startId = GameAssetPool.MapStartId;
            if (sceneId == 1)
            {
                startId = GameAssetPool.MapStartId;
            }
            else if (sceneId == 2)
            {
                startId = GameAssetPool.MapStartIdScene2Id;
            }
            tile = GameAssetPool.GetInstance().GetTileById(startId, tileList);
            tile.setIsCreateItem(BossWarEnum.NoCreateItems);
            LightMapInit.getInstance().ChangeLightMap(sceneId);
        }
        else
        {
            delteItemCount++;
            if (delteItemCount > deleteItemMaxCount)
            {
                delteItemCount = 1;
                GameAssetPool.GetInstance().DeleteItems();
            }
            if (bossWar == BossWarEnum.BossWar)
            {
                tile = GameAssetPool.GetInstance().GetRandomTileBySceneType(tileList, TileTypeEnum.Line,sceneId);
                tile.setHeroSpeed(bossWarSpeed);
                tile.setIsCreateItem(BossWarEnum.NoCreateItems);
            }
            else
            {
                TileAndItemModel tileAndItemModel = null;

                if (nextId == 0)
                {
                    // The chain has ended, so it restarts from the level's configured start
                    // record.
                    nextId = RiskLevelController.GetInstance().nowTileAndItemId;
                }
                tileAndItemModel = ConfigContext.GetInstance().GetRiskLevelTileAndItemModelById(nextId);
                nextId = tileAndItemModel.getNextId();
                int id = ConfigContext.GetInstance().GetRandomTileIdByTileType(tileAndItemModel.getTileType());
                tile = GameAssetPool.GetInstance().GetTileById(id, tileList);
                tile.setIsCreateItem(BossWarEnum.CreateItems);
                tile.setItemTypeList(tileAndItemModel.getItemTypeList());
                tile.setHeroSpeed(tileAndItemModel.getSpeed());

                // While the level's boss id is set, this tile becomes the boss tile and opens the
                // boss war. ChangeBossWarType(NoBossWar) clears the id so that later tiles return
                // to carrying items.
                if (riskLevelBossId != 0)
                {
                    bossWar = BossWarEnum.BossWar;
                    GamePlayPanelController.getInstance().ShowBossComing();
                    bossWarSpeed = tile.getHeroSpeed();
                    tile.setIsCreateItem(BossWarEnum.NoCreateItems);
                    tile.setBossId(riskLevelBossId);
                    tile.setBossWar(BossWarEnum.BossWar);
                }
                else
                {
                    tile.setIsCreateItem(BossWarEnum.CreateItems);
                }
            }

            MapTile toPosTile = tileList[tileList.Count - 1];
            position = new Vector3(toPosTile.endPointCenter.position.x,
                    toPosTile.endPointCenter.position.y, toPosTile.endPointCenter.position.z);
            rotation = toPosTile.endPointCenter.rotation;
        }

        tile.gameObject.transform.position = position;
        tile.gameObject.transform.rotation = rotation;

        tile.setMyActive(true);

        tileList.Add(tile);

        if (tileList.Count > tileCountMax)
        {
            MapTile deleteTile = tileList[0];

            tileList.RemoveAt(0);

            StartCoroutine(DelayDestroy(deleteTile));
        }
    }

   

    /// <summary>
    /// Waits one frame, then hides the tile unless the activity has finished. One second later it
    /// has the item controller destroy the items registered under the tile's sub id. When
    /// IsFinishActivity is true, the tile is left as it is.
    /// </summary>
    private IEnumerator DelayDestroy(MapTile tile)
    {
        yield return null;
        if(PlayerSession.getInstance().IsFinishActivity==false)
        {
            tile.gameObject.SetActive(false);
            yield return new WaitForSeconds(1f);
            PlayerSession.getInstance().itemController.DestroyItemsByMapId(tile.getSubId());
        }
    }

    #region 地图组合穿越

    /// <summary>
    /// 体验模式
    /// </summary>
    public void ChangeTilesCollider(bool active)
    {
        // Starts SetTilesCollider, which sets hole triggers on one tile per frame, so with five
        // tiles the change completes over five frames. Count is reread at each step, so tiles
        // appended in the meantime are included.
        StartCoroutine(SetTilesCollider(active));
    }

    private IEnumerator SetTilesCollider(bool active)
    {
        for (int i = 0; i < tileList.Count; i++)
        {
            tileList[i].setHolesIsTrigger(active);
            yield return null;
        }
    }


    #endregion

    #region 分叉路逻辑

    private void ForkRoadLogic(RoadDirectionTypeEnum roadDirectionType)
    {
        switch (roadDirectionType)
        {
            case RoadDirectionTypeEnum.Middle:
                forkRoadType = forkRoadInfo.getMiddleRoadtype();
                break;
            case RoadDirectionTypeEnum.Left:
                forkRoadType = forkRoadInfo.getLeftRoadtype();
                break;
            case RoadDirectionTypeEnum.Right:
                forkRoadType = forkRoadInfo.getRightRoadtype();
                break;
            default:
                break;
        }
    }

    #endregion

    #region 分叉路接口

    /// <summary>
    /// 切换分叉路模式
    /// </summary>
    public void ChangeForkRoadType(ForkRoadType forkRoad)
    {
        forkRoadType = forkRoad;
    }

    /// <summary>
    /// 改变boss模式
    /// </summary>
    /// <param name="bossWarType"></param>
    public void ChangeBossWarType(BossWarEnum bossWarType)
    {
        // Sets the boss-war state read by all three append methods. NoBossWar also clears
        // riskLevelBossId, so risk-level appends stop opening new boss wars.
        bossWar = bossWarType;
        if (bossWarType == BossWarEnum.NoBossWar)
        {
            riskLevelBossId = 0;
        }
    }
    public void DeleteBossPrize()
    {
        // Only UpdateTile consumes this flag.
        isDeleteBossPrizeRoad = true;
    }

    #endregion
}
