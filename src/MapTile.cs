/*
 * A track tile that, once activated, places item models at its spawn points and hands them to the
 * item controller. setMyActive starts a chain of coroutines when isCreateItems is CreateItems.
 * SpawanInspector fills spawnPoints from spawnParent's children if they are missing.
 * ReadyCreateItem chooses one id list per point, and CreateItem builds a model for each non-zero
 * id, one spawn point per frame. CreateWingItem and RandomSpawnItem are separate entry points that
 * reuse the same creation calls. OnEnable switches the hole colliders according to the hero's
 * skills.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
/// <summary>
/// 生成瓦片
/// </summary>
public class MapTile : MonoBehaviour
{
    public GoldCoinRoot goldCoinRoot;

    public TileTypeEnum tileType = TileTypeEnum.Line;//瓦片类型,默认直道

    //检查该tile是否是系统创建道具，BossWarEnum.NoCreateItems说明当前有道具,BossWarEnum.CreateItems没有道具
    public BossWarEnum isCreateItems = BossWarEnum.CreateItems;
    
    public int sceneId = 1;
    public int id;//瓦片id
    public int difficult;//难度
    
    //用来检测瓦片终点和起点的中间点
    public Transform endPointCenter;
    
    //生成的物体父节点
    public Transform spawnParent;
    
    //挂载生成点的数组
    public Transform[] spawnPoints;
	/// <summary>
	/// Switched between trigger and solid in OnEnable; every entry must be non-null.
	/// </summary>
	public BoxCollider[] holes;

    private TileSortTypeEnum tileSortType = TileSortTypeEnum.TypeA;//瓦片的排序策略类型

    public int mapTileDiffcult = 1;//瓦片难度

    public BossWarEnum bossWar;//是否是bossWar系列地图
    
    private float heroSpeed = 12;//荣英雄速度
    public int bossId = 0;//bossWar的id
    public int subId = 0;
    public int tileItemId = 0;//地图的物品编号
    public int distance  = 0;//距离

    /// <summary>
    /// CreateItem appends the id of each model it creates, so this list must exist before spawning
    /// starts.
    /// </summary>
    public List<int> itemList;//物品列表
    /// <summary>
    /// Loaded once by GetMyItemList for the tile's difficulty.
    /// </summary>
    private List<TileItemModel> tileItemList;
    private bool isCreateBossPrize = false;//boss战道具状态

    private bool isFirstFive = false;//第一个道具状态提示

    /// <summary>
    /// Entry i holds the item ids for spawn point i; it is used in normal runs and must be set
    /// through setItemTypeList.
    /// </summary>
    private List<int>[] itemTypeList;
    public bool isChangeScene = false;

    //====================================生命周期方法====================================
    void OnEnable()
    {
        // While the paper airplane skill or woNiuStatus is active, holes become solid colliders
        // rather than triggers. Otherwise they stay triggers.
        if (PlayerSession.getInstance().heroController.paperAirplaneSkillStatus == SkillStatus.SkillActive
            || PlayerSession.getInstance().heroController.woNiuStatus == SkillStatus.SkillActive)
        {
            this.setHolesIsTrigger(false);
        }
        else
        {
            this.setHolesIsTrigger(true);
        }
    }

    public void setIsFirstFive(bool flag)
    {
        isFirstFive = flag;
    }

    public void setTileItemId(int tileItemId)
    {
        this.tileItemId = tileItemId;
    }

    public int getTileItemId()
    {
        return this.tileItemId;
    }

    public int getDistance()
    {
        return this.distance;
    }

    public void setDistance(int distances)
    {
        this.distance = distances;
    }
    
    public void setBossWarPrize()
    {
        isCreateBossPrize = true;
    }

    public bool getBossWarPrize()
    {
        return isCreateBossPrize;
    }
    void OnDisable()
    {
        // Each disable clears the boss-war mark, so it must be set again after the tile is reused.
        this.bossWar = BossWarEnum.NoBossWar;
    }

    //======================================================================

    public void setHeroSpeed(float speed)
    {
        heroSpeed = speed;
    }

    public float getHeroSpeed()
    {
        return heroSpeed;
    }

    public void setMapTileDiffcult(int mapTileDiffcult)
    {
        this.mapTileDiffcult = mapTileDiffcult;
    }

    public int getMapTileDiffcult()
    {
        return this.mapTileDiffcult;
    }

    /// <summary>
    /// 设置，是否是BossWar。一共分三种：BossGift,BossWarEnum,NoBossWar
    /// </summary>
    /// <param name="bossWar"></param>
    public void setBossWar(BossWarEnum bossWar)
    {
        this.bossWar = bossWar;
    }

    /// <summary>
    /// 获取，是否是BossWar。一共分三种：BossGift,BossWarEnum,NoBossWar
    /// </summary>
    /// <returns></returns>
    public BossWarEnum getBossWar()
    {
        return this.bossWar;
    }

    public void setIsCreateItem(BossWarEnum bossWar)
    {
        this.isCreateItems = bossWar;
    }

    public BossWarEnum getIsCreateItem()
    {
        return this.isCreateItems;
    }

    /// <summary>
    /// 获取bossWarid
    /// </summary>
    /// <returns>The boss ward identifier.</returns>
    public int getBossWarId()
    {
        return this.bossId;
    }

    /// <summary>
    /// 设置bossWarId
    /// </summary>
    /// <param name="bossId">Boss identifier.</param>
    public void setBossId(int bossId)
    {
        this.bossId = bossId;
    }

    public int getSceneId()
    {
        return this.sceneId;
    }

    public void setSceneId(int sceneId)
    {
        this.sceneId = sceneId;
    }

    /// <summary>
    /// Gets the identifier.
    /// 获取瓦片Id
    /// </summary>
    /// <returns>The identifier.</returns>
    public int getId()
    {
        return this.id;
    }

    /// <summary>
    /// Sets the identifier.
    /// 设置瓦片id
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void setId(int id)
    {
        this.id = id;
    }

    public int getSubId()
    {
        return this.subId;
    }

    public void setSubId(int subId)
    {
        this.subId = subId;
    }

    /// <summary>
    /// Gets the difficult.
    /// 获取瓦片难度
    /// </summary>
    /// <returns>The difficult.</returns>
    public int getDifficult()
    {
        return this.difficult;
    }

    /// <summary>
    /// Sets the difficult.
    /// 设置瓦片难度
    /// </summary>
    /// <param name="difficult">Difficult.</param>
    public void setDifficult(int difficult)
    {
        this.difficult = difficult;
    }

    public TileTypeEnum getTileType()
    {
        return this.tileType;
    }

    public void setTileType(TileTypeEnum tileType)
    {
        this.tileType = tileType;
    }
    
    public void setTileSortType(TileSortTypeEnum tst)
    {
        this.tileSortType = tst;
    }

    public TileSortTypeEnum getTileSortType()
    {
        return this.tileSortType;
    }
	
	public void setHolesIsTrigger(bool active){
		for(int i=0;i<holes.Length;i++){
			holes[i].isTrigger=active;
		}
	}

    public void setItemTypeList(List<int>[] outItemTypeList)
    {
        this.itemTypeList = outItemTypeList;
    }
    /// <summary>
    /// Sets my active.
    /// 设置激活
    /// </summary>
    /// <param name="active">If set to <c>true</c> active.</param>
    public void setMyActive(bool active)
    {
        // The object is activated before StartCoroutine, because Unity cannot start a coroutine on
        // an inactive object.
        this.gameObject.SetActive(active);
        if (this.isCreateItems == BossWarEnum.CreateItems)
        {
            StartCoroutine(SpawanInspector());
        }
        
    }

    IEnumerator SpawanInspector()
    {
        yield return null;
        // Waits a frame, then falls back to spawnParent's children when no points were assigned.
        if(spawnPoints == null || spawnPoints.Length ==0)
        {
            spawnPoints=GameObjectUtil.GetChildren(spawnParent);
        }
        yield return null;
        // With no points, nothing is spawned.
        if (spawnPoints.Length > 0)
        {
            StartCoroutine(ReadyCreateItem());
        }
    }
    
    IEnumerator CreateBossPrize()
    {
        yield return null;
        Debug.Log("create boss war prize");
    }
    
    /// <summary>
    /// 拿到地图上的道具列表
    /// </summary>
    public void GetMyItemList()
    {
        if(this.tileItemList == null)
        {
            // Loaded only when the list is still null, so later difficulty changes do not reload
            // it.
            tileItemList = ConfigContext.GetInstance().GetTileItemByDifficult(this.difficult);
        }
    }
    //创建翅膀飞行器道具
    public void CreateWingItem()
    {
        Vector3[] pos = new Vector3[spawnPoints.Length];
        for (int j = 0; j < spawnPoints.Length; j++)
        {
            // Wing items keep each point's x and z but are placed at a fixed height of 11.
            pos[j] = new Vector3(spawnPoints[j].position.x, 11f, spawnPoints[j].position.z);
        }
        List<TileItemModel> wingList = ConfigContext.GetInstance().GetWingItemList();
        int index = UnityEngine.Random.Range(0, wingList.Count);
        List<int>[] itemsid = wingList[index].getItemsId();
        int loopCount = itemsid.Length;
        // The number of id lists is clamped to the number of points. For example, 6 lists and 4
        // points gives 4, and the extra lists are ignored. 3 lists and 4 points gives 3, leaving
        // the last point empty. Both cases log an error.
        if (loopCount > spawnPoints.Length)
        {
            loopCount = spawnPoints.Length;
            Debug.LogError("loopCount > spawnPoints.Length,TileId=" + this.id);
        }
        else if (loopCount < spawnPoints.Length)
        {
            Debug.LogError("loopCount < spawnPoints.Length,TileId=" + this.id);
        }
        // The wing skill id is passed as the parent id instead of this tile's id.
        StartCoroutine(CreateItem(itemsid, loopCount, pos, GameAssetPool.WingSkillId));
    }

    IEnumerator ReadyCreateItem()
    {
        yield return null;

        List<int>[] itemsid;//道具类型列表
        // NowActivityId 0 means a normal run, which uses the lists set from outside. Activities
        // read the tile item config by tileItemId.
        if (PlayerSession.getInstance().NowActivityId == 0)
        {
            itemsid = itemTypeList;
        }
        else
        {
            itemsid = ConfigContext.GetInstance().GetTileItemById(tileItemId).getItemsId();
        }
        // Same clamping as in CreateWingItem.
        int loopCount = itemsid.Length;
        if (loopCount > spawnPoints.Length)
        {
            loopCount = spawnPoints.Length;
            Debug.LogError("loopCount > spawnPoints.Length,TileId=" + this.id);
        }
        else if (loopCount < spawnPoints.Length)
        {
            Debug.LogError("loopCount < spawnPoints.Length,TileId=" + this.id);
        }
        // Positions are copied now. Rotations and lanes are read later from the live transforms.
        Vector3[] spawnPointPosition = new Vector3[spawnPoints.Length];

        for (int i = 0; i < spawnPoints.Length; i++)
        {
            spawnPointPosition[i] = spawnPoints[i].position;
        }
        StartCoroutine(CreateItem(itemsid, loopCount, spawnPointPosition,this.id));
        yield return null;
    }

    IEnumerator CreateItem(List<int>[] itemsid, int loopCount, Vector3[] spawnPointsLocal,int parentId)
    {
        yield return null;
        for (int i = 0; i < loopCount; i++)
        {
            // Null lists and zero ids are skipped. A normal run treats each id as a type and takes
            // a random item of that type, while activities take the exact item id.
            if (itemsid[i] != null)
            {
                for (int j = 0; j < itemsid[i].Count; j++)
                {
                    if (itemsid[i][j] != 0)
                    {
                        ItemModel itemModel = null;
                        if (PlayerSession.getInstance().NowActivityId == 0)
                        {
                            itemModel = ConfigContext.GetInstance().GetRandomItemByType(itemsid[i][j]);
                        }
                        else
                        {
                            itemModel = ConfigContext.GetInstance().GetItemById(itemsid[i][j]);
                        }
                        itemModel.setParentId(parentId);
                        itemModel.setParentSubId(this.subId);
                        itemModel.setPosition(spawnPointsLocal[i]);
                        itemModel.setRotation(spawnPoints[i].rotation);

                        // The lane comes from the sign of the point's local x. For example, -1.2
                        // gives Left, exactly 0 gives Middle, and 1.2 gives Right.
                        if (spawnPoints[i].localPosition.x < 0)
                        {
                            itemModel.setItemPosition(ItemPositionEnum.Left);
                        }
                        if (spawnPoints[i].localPosition.x == 0)
                        {
                            itemModel.setItemPosition(ItemPositionEnum.Middle);
                        }
                        if (spawnPoints[i].localPosition.x > 0)
                        {
                            itemModel.setItemPosition(ItemPositionEnum.Right);
                        }

                        this.itemList.Add(itemModel.id);

                        PlayerSession.getInstance().itemController.CreateItemOnSpawn(itemModel);
                    }
                }
            }
            yield return null;
        }
    }
    
    //瓦片随机创建道具
    public void RandomSpawnItem(Transform[] points)
    {
        // Needs at least 4 points; with fewer, nothing is spawned.
        int count = 4;
        if(points == null || points.Length < count)
        {
            return ;
        }
        StartCoroutine(ItemSpawaInspector(points,count));
    }

    IEnumerator ItemSpawaInspector(Transform[] points,int count)
    {
        // A copy is used so that removing picked points leaves the caller's array intact. Each
        // pick is removed, so the 4 points are distinct, with one item per frame.
        List<Transform> pointList = new List<Transform>(points);
        int index = 0;
        while (count>0)
        {
            count--;
            index = Random.Range(0, pointList.Count);
            Transform point = pointList[index];
            InstantiateItem(point.position, point.rotation);
            pointList.Remove(point);
            yield return null;
        }
    }
    
    private void InstantiateItem(Vector3 pos, Quaternion rotation)
    {
        // Picks a random model from the difficulty list; an empty list creates nothing.
        List<ItemModel> list = GameAssetPool.GetInstance().GetItemListByDiffcultId();
        if (list.Count > 0)
        {
            int index = Random.Range(0, list.Count);
            ItemModel itemModel = list[index]; ;
            itemModel.setParentId(this.id);
            itemModel.setPosition(pos);
            itemModel.setRotation(rotation);
            PlayerSession.getInstance().itemController.CreateItemOnSpawn(itemModel);
        }
    }
}
