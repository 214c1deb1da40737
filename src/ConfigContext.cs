/*
 * Loads the game's configuration tables once from XML text assets under the Resources "Config"
 * folder and answers lookups and random picks against them for the rest of the run. GetInstance
 * builds the single ConfigContext on first use. Its constructor runs the Load methods in a fixed
 * order; each calls LoadingConfig to parse one file with the shared SecurityParser, checks each
 * child element's tag and copies its attributes into a new model object added to that table's
 * list. After construction this class only reads the lists. Get methods scan them linearly for the
 * first matching id, level, count or type, and the Random methods filter a list and pick one entry
 * with either UnityEngine.Random or the fixed-seed myRandom.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using Mono.Xml;
using UnityEngine;
using System.Linq;

public class ConfigContext
{
    /// <summary>
    /// One parser shared by all loads. LoadingConfig feeds it one file at a time and reads the
    /// parsed root back straight after LoadXml, so the loads run one after another inside the
    /// constructor.
    /// </summary>
    private SecurityParser SP = new SecurityParser();
    /// <summary>
    /// Each list below starts null and is assigned a fresh list by its own Load method, which fills
    /// it in file order. Every scanning Get method returns the first match in that order, so with
    /// duplicate keys the earlier row in the XML wins.
    /// </summary>
    private List<HeroModel> heroList = null; //英雄列表
    private List<TileModel> tileList = null; //地格列表
    private List<ItemModel> itemList = null; //道具列表
    private List<DiffcultModel> diffcultList = null; //关卡列表
    private List<GameRuleModel> gameRuleList = null; //游戏规则列表
    private List<RechargeModel> rechargeList = null; //商品列表
    private List<SkillModel> skillList = null; //技能列表
    private List<EffectModel> effectList = null; //特效列表
    private List<AchieveModel> achieveList = null; //成就列表
    private List<ShopModel> shopList = null; //商店列表
    private List<ForkRoadModel> forkRoadList = null; //三岔路列表
    private List<SignInModel> signInList = null; //签到列表
    private List<HeroLvModel> heroLvList = null; //战士等级列表
    private List<LuckDrawModel> luckDrawList = null; //幸运值列表
    private List<GiftBagModel> giftBagList = null; //礼包列表
    private List<PlayerLvModel> playerLvList = null; //玩家等级列表
    private List<AudioModel> audioList = null; //声音列表
    private List<TileItemModel> tileItemList = null; //地格加道具的组合地格列表
    private List<TileSortModel> tileSortList = null; //不同难度地格排布列表
    private List<BossModel> bossList = null; //boss列表
    private List<BossDiffcultModel> bossDiffcultList = null; //boss难度列表
    private List<AchieveTypeModel> achieveTypeList = null; //成就种类列表
    private List<AlertTextModel> alertTextList = null; //提示语列表
    private List<NPCNameModel> npcNameList = null; //NPC名字列表
    private List<ActivityModel> activityList = null; //活动列表
    /// <summary>
    /// Filled by LoadActivityTileSortConfig from its own file and read by
    /// GetActivityTileSortByTilesCount.
    /// </summary>
    private List<TileSortModel> activityTileSortModel = null; //活动地格排列列表
    /// <summary>
    /// The ten lists A to E and 5A to 5E are all filled in one pass of LoadTileSortTestConfig,
    /// which files each row by its tileType. GetTileSortByTilesCountAndType picks among them by the
    /// same enum value.
    /// </summary>
    private List<TileSortModel> tileSortListA = null; //活动测试地格排列列表
    private List<TileSortModel> tileSortListB = null; //活动测试地格排列列表
    private List<TileSortModel> tileSortListC = null; //活动测试地格排列列表
    private List<TileSortModel> tileSortListD = null; //活动测试地格排列列表
    private List<TileSortModel> tileSortListE = null; //活动测试地格排列列表
    private List<TileSortModel> tileSortList5A = null; //活动5分钟前测试地格排列列表
    private List<TileSortModel> tileSortList5B = null; //活动5分钟前测试地格排列列表
    private List<TileSortModel> tileSortList5C = null; //活动5分钟前测试地格排列列表
    private List<TileSortModel> tileSortList5D = null; //活动5分钟前测试地格排列列表
    private List<TileSortModel> tileSortList5E = null; //活动5分钟前测试地格排列列表
    /// <summary>
    /// Uses the same model type as tileItemList but is loaded from a separate file, and its loader
    /// sets only id and items.
    /// </summary>
    private List<TileItemModel> wingItemList = null; //翅膀地格的配置表
    private List<TileSpeedModel> tileSpeedList = null; //关卡移动速度排序表
    private List<TileBossModel> tileBossList = null; //排布boss的情况
    private List<TipsModel> tipsList = null; //提示语列表
    private List<PlayerNameModel> playerNameList = null; //角色名字列表
    private List<DialogueModel> dialogueList = null; //对话列表
    private List<SkillRateModel> skillRateList = null; //技能升级所产生的概率的值信息列表
    private List<SkillLvUpPriceModel> skillLvUpPriceList = null; //技能升级价格列表
    private List<DailyQuestTypeModel> dailyQuestTypeList = null; //每日任务种类列表
    private List<DailyQusetModel> dailyQuestList = null; //每日任务列表
    private List<GreetingTypeModel> greetingTypeList = null; //寒暄任务列表
    private List<GreetingTextModel> greetingTextList = null; //寒暄对话列表
    private List<CollectionModel> collectionList = null; //收集任务列表
    private List<TiaoZiModel> tiaoZiList = null; //跳子每局游戏次数列表
    private List<ObstructsIndexModel> obstructsIndexList = null; //关卡选择列表
    /// <summary>
    /// Same element layout as obstructsIndexList but read from a separate file;
    /// GetRandomEasyTileAndItemId draws from this one.
    /// </summary>
    private List<ObstructsIndexModel> obstructsIndexEasyList = null; //关卡选择列表
    private List<TileAndItemModel> tileAndItemList = null; //自动生成道路列表
    private List<ClothesModel> clothesList = null; //服装列表
    private List<GiftCodeModel> giftCodeList = null; //礼包表
    private List<RiskLevelsIndexModel> riskLevelIndexList = null; //危险值索引列表
    private List<RiskLevelModel> riskLevelModelList = null; //危险值活动列表
    private List<TransfromItemModel> transformItemList = null; //变身场景食物列表
    /// <summary>
    /// Same model as tileAndItemList, but its loader also reads sceneId and speed for each row.
    /// </summary>
    private List<TileAndItemModel> riskLevelTileAndItemList = null; //危险值地格列表

    public List<int> testIndexList = new List<int>();
    /// <summary>
    /// With a fixed seed, this generator yields the same sequence of numbers on each run for the
    /// same order of calls. GetRandomTileAndItemId, GetRandomEasyTileAndItemId,
    /// GetRandomTileIdByTileType, GetRandomItemByType and GetRandomTransfromItemModelByType share
    /// it, so a call to any one of them shifts what the others draw next.
    /// </summary>
    System.Random myRandom = new System.Random(10);
    /// <summary>
    /// Private, so GetInstance is the only way to build the object. All the files listed below are
    /// read synchronously before the constructor returns, so the first GetInstance call bears the
    /// whole load cost. None of these loaders reads another's list, so the order only decides which
    /// file is read, and can throw, first. An exception from any parse escapes the constructor.
    /// </summary>
    private ConfigContext()
    {
        LoadGameRuleConfig();
        LoadHeroConfig();
        LoadTileConfig();
        LoadItemConfig();
        LoadDiffcultConfig();
        LoadRechargeConfig();
        LoadSkillConfig();
        LoadEffectConfig();
        LoadAchieveConfig();
        LoadAchieveTypeConfig();
        LoadDialogueConfig();
        LoadShopConfig();
        LoadForkRoadConfig();
        LoadSignInConfig();
        LoadHeroLvConfig();
        LoadLuckDrawConfig();
        LoadGiftBagConfig();
        LoadPlayerLvConfig();
        LoadAudioConfig();
        LoadTileItemConfig();
        LoadBossConfig();
        LoadBossDiffcultConfig();
        LoadAlertTextConfig();
        LoadNPCNameConfig();
        LoadActivityConfig();
        LoadActivityTileSortConfig();
        LoadTileSortTestConfig(); //测试地格排序也是活动地格排序
        LoadWingItemConfig();
        LoadTileBossConfig();
        LoadTileSpeedConfig();
        LoadTipsConfig();
        LoadPlayerNameConfig();
        LoadSkillLvUpPriceConfig();
        LoadSkillRateConfig();
        LoadDailyQuestTypeConfig();
        LoadDailyQuestConfig();
        LoadGreetingTypeConfig();
        LoadGreetingTextConfig();
        LoadCollectionConfig();
        LoadTiaoZiConfig();
        LoadObstructsIndexConfig();
        LoadObstructsEasyIndexConfig();
        LoadTileAndItemConfig();
        LoadClothesConfig();
        LoadGiftCodeConfig();
        LoadRiskLevelsIndex();
        LoadRiskLevels();
        LoadTransformItem();
        LoadRiskLevelTileAndItemConfig();
    } 

    /// <summary>
    /// Holds the one instance once a construction has finished.
    /// </summary>
    private static ConfigContext _instance = null;
    public static ConfigContext GetInstance()
    {
        // Built lazily on the first call. If the constructor throws, the assignment never happens
        // and _instance stays null, so the next call runs the entire load again.
        if (_instance == null)
        {
            _instance = new ConfigContext();
        }
        return _instance;
    }


    /// <summary>
    /// Returns the direct child elements of one XML file's root element, in document order, as an
    /// ArrayList of SecurityElement. xmlPath is a Resources path without extension, for example
    /// Config/Hero_Config.
    /// </summary>
    private ArrayList LoadingConfig(String xmlPath)
    {
        try
        {
            // Resources.Load looks the asset up under a Resources folder, and ToString on the
            // loaded text asset yields its XML text. A missing asset comes back as null, so the
            // ToString call throws and control passes to the catch below.
            SP.LoadXml(Resources.Load(xmlPath).ToString());
            SecurityElement xmlRoot = SP.ToXml();
            // Only the root's immediate children are returned. Every loader treats each child as
            // one configuration row and never looks below it.
            return xmlRoot.Children;
        }
        catch (System.Exception ex)
        {
            // The log line holds the path and the stack trace; the exception's message is not
            // written.
            Debug.LogError("xmlPath->" + xmlPath + "\n" + ex.StackTrace);
            return null;
        }
    }

    //read GameRule Config.xml
    
    private void LoadGameRuleConfig()
    {
        // Shape shared by the Load methods: fetch the root's children, start a new list, then turn
        // each child into one model. A child whose tag is not gamerule logs a message and ends the
        // load at that point. Rows read before it stay in the list, and the rest of the file is
        // skipped.
        ArrayList xmlArrary = LoadingConfig("Config/GameRule_Config");
        gameRuleList = new List<GameRuleModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "gamerule")
            {
                Debug.Log("error tag == gamerule"); return;
            }
            GameRuleModel gamerule = new GameRuleModel();
            // SecurityElement.Attribute gives null for a missing attribute, and int.Parse throws
            // on null or on text that is not a whole number. Nothing here catches that, so one bad
            // number aborts the whole ConfigContext construction.
            gamerule.setId(int.Parse(el2.Attribute("id")));
            gamerule.setName(el2.Attribute("name"));
            gamerule.setDiffcults(el2.Attribute("diffcults"));
            gameRuleList.Add(gamerule);
        }
    }

    /// <summary>
    /// 根据游戏难度规则id 获取对应的规则 GameRuleModel
    /// </summary>
    /// <param name="id"> 规则id</param>
    /// <returns>返回 GameRuleModel 3规则model</returns>
    public GameRuleModel GetGameRuleByID(int id)
    {
        // Linear scan by id. A null or empty list and an unknown id both return null; only the log
        // text tells them apart.
        if (gameRuleList == null || gameRuleList.Count == 0)
        {
            Debug.Log("All GameRule data is null!!!"); return null;
        }

        for (int i = 0; i < gameRuleList.Count; i++)
        {
            if (gameRuleList[i].getId() == id)
            {  
                return gameRuleList[i];
            }
        }
        Debug.Log("GameRule can not find that id = " + id + "!!!!");
        return null;
    }


    //read Hero Config.xml
    private void LoadHeroConfig()
    {
        // Every attribute read below must be present in each hero element. Numeric ones go through
        // int.Parse and throw when absent. String ones are passed on exactly as Attribute returns
        // them, which is null when absent.
        ArrayList xmlArrary = LoadingConfig("Config/Hero_Config");
        heroList = new List<HeroModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "hero")
            {
                Debug.Log("error tag == hero"); return;
            }
            HeroModel hero = new HeroModel();
            hero.Id = int.Parse(el2.Attribute("id"));
            hero.Name = el2.Attribute("name");
            hero.HP = int.Parse(el2.Attribute("initHP"));
            hero.Level = int.Parse(el2.Attribute("initLv"));
            hero.Speed = int.Parse(el2.Attribute("initSpeed"));
            // Casting an int to an enum does not check that the number names a defined member, so
            // an unlisted number in type is stored as that raw value. The same holds for
            // unlockType below.
            hero.setHeroType((HeroType)(int.Parse(el2.Attribute("type"))));
            hero.setAssetPath(el2.Attribute("asset"));
            hero.setShowName(el2.Attribute("showName"));
            hero.setPassiveSkill(el2.Attribute("passiveSkills"));
            hero.setUnLockType((HeroUnlockEnum)(int.Parse(el2.Attribute("unlockType"))));
            hero.setUnLockCost(el2.Attribute("unlockCost"));
            hero.setUnLockSMSId(int.Parse(el2.Attribute("unlockSMSId")));
            hero.setShowPrice(el2.Attribute("showPrice"));
            hero.setOrder(int.Parse(el2.Attribute("order"))); //导入英雄排序
            hero.setAudioStr(el2.Attribute("audio")); //导入英雄的语音id集合
            hero.setAudioStr2(el2.Attribute("audio2"));
            hero.setAudioStr3(el2.Attribute("audio3"));
            hero.setSkillDesc(el2.Attribute("skillDesc")); //导入英雄技能描述
            hero.setBossStartVoiceId(el2.Attribute("audio4")); //导入boss开始声音的id
            hero.setHiAudioId(el2.Attribute("hiAudio"));
            hero.setJumpAudioId(el2.Attribute("jumpAudio"));
            hero.setClothesList(el2.Attribute("clothesIdList"));

            heroList.Add(hero);
        }
    }

    //read HeroLv Config.xml
    private void LoadHeroLvConfig()
    {
        // Each herolv row describes one level. GetHeroLvByLv later finds rows by the lv attribute,
        // not by id.
        ArrayList xmlArrary = LoadingConfig("Config/HeroLv_Config");
        heroLvList = new List<HeroLvModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "herolv")
            {
                Debug.Log("error tag == herolv"); return;
            }
            HeroLvModel hero = new HeroLvModel();
            hero.Id = int.Parse(el2.Attribute("id"));
            hero.Lv = int.Parse(el2.Attribute("lv"));
            hero.HP = int.Parse(el2.Attribute("hp"));
            hero.StarAdd = int.Parse(el2.Attribute("starAdd"));
            hero.SkillState = int.Parse(el2.Attribute("skillState"));
            // Same unchecked int-to-enum cast as in the hero loader; lvUpCost stays a raw string.
            hero.LvUpType = (HeroLvUpEnum)(int.Parse(el2.Attribute("lvUpType")));
            hero.LvUpCost = el2.Attribute("lvUpCost");
            // float.Parse reads the text using the current culture's number format.
            hero.GoldCoinAddition = float.Parse(el2.Attribute("goldAddition"));
            heroLvList.Add(hero);
        }
    }

    /// <summary>
    /// 获得某级英雄对象
    /// </summary>
    /// <param name="lv">等级</param>
    /// <returns></returns>
    public HeroLvModel GetHeroLvByLv(int lv)
    {
        // Matches on Lv rather than Id. If two rows share a level, the earlier one in the file is
        // returned.
        if (heroLvList == null || heroLvList.Count == 0)
        {
            Debug.Log("All Hero data is null!!!"); return null;
        }

        for (int i = 0; i < heroLvList.Count; i++)
        {
            if (heroLvList[i].Lv == lv)
            {
                return heroLvList[i];
            }
        }
        Debug.Log("HeroLv can not find that lv = " + lv + "!!!!");
        return null;
    }
    //read Tile Config.xml
    private void LoadTileConfig()
    {
        // Each tile row carries two separate type fields, read below.
        ArrayList xmlArrary = LoadingConfig("Config/Tile_Config");
        tileList = new List<TileModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tile")
            {
                Debug.Log("error tag == tile"); return;
            }
            TileModel tile = new TileModel();
            tile.setId(int.Parse(el2.Attribute("id")));
            // type becomes a TileTypeEnum, while tileType on the later line is kept as a plain
            // int. GetRandomTileIdByTileType filters on that plain int, not on this enum.
            tile.setType((TileTypeEnum)(int.Parse(el2.Attribute("type"))));
            tile.setName(el2.Attribute("name"));
            tile.setDifficult(int.Parse(el2.Attribute("difficult")));
            tile.setAssetPath(el2.Attribute("asset"));
            tile.setSceneId(int.Parse(el2.Attribute("sceneId")));
            tile.setDistance(int.Parse(el2.Attribute("distance")));
            tile.setTileType(int.Parse(el2.Attribute("tileType")));
            tileList.Add(tile);
        }
    }

    /// <summary>
    /// 获取所有英雄的信息
    /// </summary>
    /// <returns></returns>
    public List<HeroModel> GetHeroList()
    {
        // Returns the loaded list itself, not a copy, so changes a caller makes are seen by every
        // later lookup. An empty list is reported as null.
        if (heroList == null || heroList.Count == 0)
        {
            Debug.Log("All hero data is null!!!"); return null;
        }
        return heroList;
    }

    /// <summary>
    /// 根据英雄id 查询英雄columns
    /// </summary>
    /// <param name="id">英雄id</param>
    /// <returns></returns>
    public HeroModel GetHeroByID(int id)
    {
        // First hero with the id in file order; unknown ids log and give null.
        if (heroList == null || heroList.Count == 0)
        {
            Debug.Log("All Hero data is null!!!"); return null;
        }

        for (int i = 0; i < heroList.Count; i++)
        {
            if (heroList[i].Id == id)
            {
                return heroList[i];
            }
        }
        Debug.Log("Hero can not find that id = " + id + "!!!!");
        return null;
    }

    /// <summary>
    /// 根据地格id 查询地格
    /// </summary>
    /// <param name="id">地格id</param>
    /// <returns></returns>
    public TileModel GetTileByID(int id)
    {
        // First tile with the id in file order. GetTileListByDiffcultId does the same matching for
        // many ids at once.
        if (tileList == null || tileList.Count == 0)
        {
            Debug.Log("All tile data is null!!!"); return null;
        }

        for (int i = 0; i < tileList.Count; i++)
        {
            if (tileList[i].getId() == id)
            {
                return tileList[i];
            }
        }
        Debug.Log("Tile can not find that id = " + id + "!!!!");
        return null;
    }

    /// <summary>
    /// 获取所有地格的信息
    /// </summary>
    /// <returns></returns>
    public List<TileModel> GetTileList()
    {
        // Hands out the shared tile list itself. An empty table is reported as null, just as a
        // missing one is.
        if (tileList == null || tileList.Count == 0)
        {
            Debug.Log("All tile data is null!!!"); return null;
        }
        return tileList;
    }

    //read Item Config.xml
    private void LoadItemConfig()
    {
        // Builds one ItemModel per item element. Two numbers matter to other methods: id for
        // GetItemById and GetItemListByDiffcultId, and itemType for GetRandomItemByType.
        ArrayList xmlArrary = LoadingConfig("Config/Item_Config");
        itemList = new List<ItemModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "item")
            {
                Debug.Log("error tag == item"); return;
            }
            ItemModel tools = new ItemModel();
            // The byte cast keeps only the low eight bits before the enum conversion. In the
            // default unchecked context, 257 would become 1.
            tools.setType((ItemTypeEnum)(byte)(int.Parse(el2.Attribute("type"))));
            tools.setName(el2.Attribute("name"));
            tools.setAssetPath(el2.Attribute("asset"));
            tools.SkillId = int.Parse(el2.Attribute("skillID"));
            tools.setIcon(el2.Attribute("icon"));
            // This is the key GetItemById and GetItemListByDiffcultId compare against.
            tools.id = int.Parse(el2.Attribute("id"));
            tools.setAudioId(int.Parse(el2.Attribute("audio"))); //道具发声
            // itemType is the number GetRandomItemByType filters on. It is separate from the
            // enum-typed type set above.
            tools.setItemType(int.Parse(el2.Attribute("itemType")));
            tools.setItemUseDesc(el2.Attribute("itemUseDesc"));

            itemList.Add(tools);
        }
    }


    /// <summary>
    /// 根据道具id查询道具
    /// </summary>
    /// <param name="id">道具id</param>
    /// <returns></returns>
    public ItemModel GetItemById(int id)
    {
        // First item with the id in file order; unknown ids log and give null.
        if (itemList == null || itemList.Count == 0)
        {
            Debug.Log("All Item data is null!!!"); return null;
        }

        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].id == id)
            {
                return itemList[i];
            }
        }
        Debug.Log("Item can not find that id = " + id + "!!!!");
        return null;
    }

    /// <summary>
    /// 根据关卡id获取该模式下生成的道具列表
    /// </summary>
    /// <param name="id">模式的id</param>
    /// <returns>返回关卡中生成的道具</returns>
    public List<ItemModel> GetItemListByDiffcultId(int id)
    {
        if (tileList == null || tileList.Count == 0)
        {
            Debug.Log("All tile data is null!!!"); return null;
        }

        // Resolves the difficulty first. GetDiffcultById has already logged an unknown id, so this
        // method passes its null on without logging again.
        DiffcultModel diffcult = GetDiffcultById(id);
        if (diffcult == null)
        {
            return null;
        }
        // The difficulty supplies the wanted item ids. The result follows their order, not the
        // order of itemList.
        int[] tilesId = diffcult.getItemsId();

        List<ItemModel> itemsList = new List<ItemModel>();

        // For each wanted id, the inner scan stops at the first item with that id. An id with no
        // item adds nothing, and a repeated id adds the same item again. For ids {3, 7, 3} with no
        // item 7, the result is item 3, item 3.
        for (int i = 0; i < tilesId.Length; i++)
        {
            for (int j = 0; j < itemList.Count; j++)
            {
                if (itemList[j].id == tilesId[i])
                {
                    itemsList.Add(itemList[j]);
                    break;
                }
            }
        }
        return itemsList;
    }


    //read Diffcult Config.xml
    private void LoadDiffcultConfig()
    {
        // Each diffcult row keeps its tiles list as a raw string for the model to interpret.
        // tilesCount and forkRoadId are plain numbers.
        ArrayList xmlArrary = LoadingConfig("Config/Diffcult_Config");
        diffcultList = new List<DiffcultModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "diffcult")
            {
                Debug.Log("error tag == diffcult"); return;
            }
            DiffcultModel diffcult = new DiffcultModel();
            diffcult.setId(int.Parse(el2.Attribute("id")));
            diffcult.setName(el2.Attribute("name"));
            diffcult.setTiles(el2.Attribute("tiles")); //第一次nextIndex所对应的字段
            diffcult.setTilesCount(int.Parse(el2.Attribute("tilesCount"))); //一个循环的总量
            diffcult.setForkRoadId(int.Parse(el2.Attribute("forkRoadId"))); //三岔路的
            diffcultList.Add(diffcult);
        }
    }

    //read ForkRoad Config.xml
    private void LoadForkRoadConfig()
    {
        // One forkRoad row defines three roads. Each road has a type, cast through byte to
        // ForkRoadType, and a raw difficulty string.
        ArrayList xmlArrary = LoadingConfig("Config/ForkRoad_Config");
        forkRoadList = new List<ForkRoadModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "forkRoad")
            {
                Debug.Log("error tag == forkRoad"); return;
            }
            ForkRoadModel forkRoad = new ForkRoadModel();
            forkRoad.setId(int.Parse(el2.Attribute("id")));
            forkRoad.setName(el2.Attribute("name"));
            forkRoad.setTitleId(int.Parse(el2.Attribute("tileId"))); //第一次nextIndex所对应的字段
            forkRoad.setLeftRoadtype((ForkRoadType)(byte)(int.Parse(el2.Attribute("leftRoadtype")))); //三岔路左路类型
            forkRoad.setLeftRoadDiffcult(el2.Attribute("leftRoadDiffcult")); //三岔路类比类型所对应的关卡id
            forkRoad.setMiddleRoadtype((ForkRoadType)(byte)(int.Parse(el2.Attribute("middleRoadtype")))); //三岔路中路类型
            forkRoad.setMiddleDiffcult(el2.Attribute("middleDiffcult")); //三岔路类比类型所对应的关卡id
            forkRoad.setRightRoadtype((ForkRoadType)(byte)(int.Parse(el2.Attribute("rightRoadtype")))); //三岔路右路类型
            forkRoad.setRightDiffcult(el2.Attribute("rightDiffcult")); //三岔路类比类型所对应的关卡id
            forkRoadList.Add(forkRoad);
        }
    }

    /// <summary>
    /// 通过三岔路id获得该岔路信息
    /// </summary>
    /// <param name="id">岔路id</param>
    /// <returns></returns>
     public ForkRoadModel GetForkRoadById(int id)
     {
         // First fork road with the id in file order; unknown ids log and give null.
         if (forkRoadList == null || forkRoadList.Count == 0)
         {
             Debug.Log("All ForkRoad data is null!!!"); return null;
         }

         for (int i = 0; i < forkRoadList.Count; i++)
         {
             if (forkRoadList[i].getId() == id)
             {
                 return forkRoadList[i];
             }
         }
         Debug.Log("ForkRoad can not find that id = " + id + "!!!!");
         return null;
       
    }

    /// <summary>
    /// 随机获得一个所有三岔路信息（max default详见与unity函数）
    /// </summary>
     /// <returns>返回三岔路model对象</returns>
     public ForkRoadModel GetRandomForkRoad()
     {
         if (forkRoadList == null || forkRoadList.Count == 0)
         {
             Debug.Log("All ForkRoad data is null!!!"); return null;
         }
         // The int overload of UnityEngine.Random.Range excludes its maximum, so with 4 rows i is
         // 0 to 3 and each row is equally likely. This uses Unity's shared generator, not the
         // fixed-seed myRandom, so these picks do not repeat from run to run.
         int i = UnityEngine.Random.Range(0, forkRoadList.Count);
         return forkRoadList[i];

     }


    /// <summary>
    /// 根据关卡id获取关卡
    /// </summary>
    /// <param name="id">关卡id</param>
    /// <returns></returns>
    public DiffcultModel GetDiffcultById(int id)
    {
        // Besides direct callers, GetItemListByDiffcultId and GetTileListByDiffcultId rely on the
        // null this returns for an unknown id.
        if (diffcultList == null || diffcultList.Count == 0)
        {
            Debug.Log("All Diffcult data is null!!!"); return null;
        }

        for (int i = 0; i < diffcultList.Count; i++)
        {
            if (diffcultList[i].getId() == id)
            {
                return diffcultList[i];
            }
        }
        Debug.Log("Diffcult can not find that id = " + id + "!!!!");
        return null;
    }

    /// <summary>
    /// 通过难度id获得该难度下的地格列表
    /// </summary>
    /// <param name="id">难度id</param>
    /// <returns>返回指定难度下的地格列表</returns>
    public List<TileModel> GetTileListByDiffcultId(int id)
    {
        if (tileList == null || tileList.Count == 0)
        {
            Debug.Log("All tile data is null!!!"); return null;
        }

        // Same pattern as GetItemListByDiffcultId, but it uses the difficulty's tile ids and
        // matches them against tileList.
        DiffcultModel diffcult = GetDiffcultById(id);
        if (diffcult == null)
        {
            return null;
        }
        // The result follows the order of these ids. The tiles table's own order only matters when
        // it holds two tiles with the same id, because the first one is taken.
        int[] tilesId = diffcult.getTilesId();

        List<TileModel> tilesList = new List<TileModel>();

        // An id with no tile is skipped silently, and a repeated id adds the same tile object
        // again.
        for (int i = 0; i < tilesId.Length; i++)
        {
            for (int j = 0; j < tileList.Count; j++)
            {
                if (tileList[j].getId() == tilesId[i])
                {
                    tilesList.Add(tileList[j]);
                    break;
                }
            }
        }
        return tilesList;
    }







    //read Skills Config.xml
    private void LoadSkillConfig()
    {
        // Each skill row fills one SkillModel. The type attribute goes through a byte cast, and cd
        // and lifeTime are parsed as floats with the current culture's format.
        ArrayList xmlArrary = LoadingConfig("Config/Skill_Config");
        skillList = new List<SkillModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "skill")
            {
                Debug.Log("error tag == skill"); return;
            }
            SkillModel skill = new SkillModel();
            skill.setId(int.Parse(el2.Attribute("id")));
            skill.setSkillType((SkillTypeEnum)(byte)(int.Parse(el2.Attribute("type"))));
            skill.setName(el2.Attribute("name"));
            skill.setCd(float.Parse(el2.Attribute("cd")));
            skill.setLeftTime(float.Parse(el2.Attribute("lifeTime")));
            skill.setEffect(el2.Attribute("effect"));
            skill.setAudio(el2.Attribute("audio"));
            skill.setParameter(el2.Attribute("parameter1"));
            skill.setShowName(el2.Attribute("showName"));
            skill.setIcon(el2.Attribute("skillIcon"));
            skillList.Add(skill);
        }
    }

    /// <summary>
    /// 根据技能id获取技能
    /// </summary>
    /// <param name="id">技能id</param>
    /// <returns></returns>
    public SkillModel GetSkillById(int id)
    {
        // First skill with the id in file order; unknown ids log and give null.
        if (skillList == null || skillList.Count == 0)
        {
            Debug.Log("All Skill data is null!!!"); return null;
        }

        for (int i = 0; i < skillList.Count; i++)
        {
            if (skillList[i].getId() == id)
            {
                return skillList[i];
            }
        }
        Debug.Log("Skill can not find that id = " + id + "!!!!");
        return null;
    }

    /// <summary>
    /// 获取所有技能信息 list<skillModel> 包含所有技能的model
    /// </summary>
    /// <returns></returns>
    public List<SkillModel> GetAllSkillModel()
    {
        // Returns the shared skill list itself, so callers see, and can change, the same instance
        // other lookups use.
        if (skillList == null || skillList.Count == 0)
        {
            Debug.Log("All Skill data is null!!!"); return null;
        }

        return skillList;
    }



    //read Recharge 商城 Config.xml
    private void LoadRechargeConfig()
    {
        // Each recharge row is one purchasable offer. The items attribute is handed to SetItems as
        // a raw string.
        ArrayList xmlArrary = LoadingConfig("Config/Recharge_Config");
        rechargeList = new List<RechargeModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "recharge")
            {
                Debug.Log("error tag == recharge"); return;
            }
            RechargeModel recharge = new RechargeModel();
            recharge.Id = int.Parse(el2.Attribute("id"));
            recharge.Name = el2.Attribute("name");
            recharge.Price = int.Parse(el2.Attribute("price"));
            recharge.ShowStr = el2.Attribute("showStr");
            recharge.SetItems(el2.Attribute("items"));
            recharge.Icon = el2.Attribute("icon");
            recharge.Discount = el2.Attribute("discount");
            recharge.ShowOrder = int.Parse(el2.Attribute("showOrder"));
            recharge.SMSNum = int.Parse(el2.Attribute("SMSNum1"));
            recharge.setShowPrice(el2.Attribute("showPrice"));
            rechargeList.Add(recharge);
        }

    }

    /// <summary>
    /// 获得全部商品信息
    /// </summary>
    /// <returns></returns>
    public List<RechargeModel> GetRechargeList()
    {
        // Returns the shared list itself; an empty table is reported as null.
        if (rechargeList == null || rechargeList.Count == 0)
        {
            Debug.Log("All goods data is null!!!"); return null;
        }
        return rechargeList;
    }

    /// <summary>
    /// 根据商品id查询商品model对象
    /// </summary>
    /// <param name="id">商品id</param>
    /// <returns></returns>
    public RechargeModel GetRechargeById(int id)
    {
        // Unlike most lookups here, it neither checks the list for null nor logs a miss. It just
        // returns null when no row has the id.
        foreach (RechargeModel r in rechargeList)
        {
            if (r.Id == id)
            {
                return r;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据可领裂解块的个数 获得最近能购买的一个商品对象
    /// </summary>
    /// <param name="itemId">道具id</param>
    /// <param name="count">可领裂解块个数</param>
    /// <returns></returns>
    public RechargeModel GetFirstCanBuyRechargeModel(int itemId, int count)
    {
        if (rechargeList == null || rechargeList.Count == 0)
        {
            Debug.Log("All goods data is null!!!"); return null;
        }

        // Keeps only offers for the requested item, leaving out any offer whose Price is 2.
        List<RechargeModel> list = new List<RechargeModel>();
        for (int i = 0; i < rechargeList.Count; i++)
        {
            if (rechargeList[i].ItemId == itemId && rechargeList[i].Price != 2)
            {
                list.Add(rechargeList[i]);
            }
        }
        // OrderBy sorts ascending by ItemNum, keeps file order for equal counts, and leaves the
        // original list untouched.
        List<RechargeModel> newList = list.OrderBy(s => s.ItemNum).ToList();
        // Picks the smallest offer that covers count. With ItemNum values 5, 10 and 30, count 3
        // gives the 5 offer and count 12 gives the 30 offer.
        for (int i = 0; i < newList.Count; i++)
        {
            if (newList[i].ItemNum >= count)
            {
                return newList[i];
            }
        }
        // No offer covers count, so the largest one is returned instead. With the values above,
        // count 50 also gives the 30 offer.
        return newList[newList.Count - 1];
    }


    //读取npc对话config.xml文件
    private void LoadDialogueConfig()
    {
        // Each dialogue row has an id, its display text and an icon.
        ArrayList xmlArrary = LoadingConfig("Config/Dialogue_Config");
        dialogueList = new List<DialogueModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "dialogue")
            {
                Debug.Log("error tag == dialogue"); return;
            }
            DialogueModel dialogue = new DialogueModel();
            dialogue.Id = int.Parse(el2.Attribute("id"));
            dialogue.setDialogueShowText(el2.Attribute("dialogueShowText"));
            dialogue.setDialogueIcon(el2.Attribute("dialogueIcon"));

            dialogueList.Add(dialogue);
        }
    }

    public DialogueModel GetDialogueById(int dialogueId)
    {
        // No null check and no log on a miss; it returns null when no dialogue has the id.
        foreach (DialogueModel r in dialogueList)
        {
            if (dialogueId == r.Id)
            {
                return r;
            }
        }
        return null;
    }

    public List<DialogueModel> GetDialogueList()
    {
        // Returns the shared dialogue list; an empty table is reported as null.
        if (dialogueList == null || dialogueList.Count == 0)
        {
            Debug.Log("All dialogue data is null!!!"); return null;
        }
        return dialogueList;
    }

    //read Achieve Config.xml
    private void LoadAchieveConfig()
    {
        // Each achieve row fills one AchieveModel. nextId points at another achievement id, and
        // this loader does not check that the target exists.
        ArrayList xmlArrary = LoadingConfig("Config/Achieve_Config");
        achieveList = new List<AchieveModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "achieve")
            {
                Debug.Log("error tag == achieve"); return;
            }
            AchieveModel achieve = new AchieveModel();
            achieve.Id = int.Parse(el2.Attribute("id"));
            achieve.ShowOrder = int.Parse(el2.Attribute("showOrder"));  
            achieve.setExp(int.Parse(el2.Attribute("exp")));
            achieve.setPrize(el2.Attribute("prize"));
            achieve.setNextId(int.Parse(el2.Attribute("nextId")));
            achieve.setParameter(int.Parse(el2.Attribute("parameter")));
            achieve.setCompleteType(int.Parse(el2.Attribute("completeType")));
            achieve.setAchieveType(int.Parse(el2.Attribute("achieveType")));
            achieve.setCustomId(int.Parse(el2.Attribute("customId")));
            achieve.setAchieveIcon(el2.Attribute("achieveIcon"));
            achieve.setShowDesc(el2.Attribute("showDesc"));
            achieve.setShowName(el2.Attribute("showName"));
            achieveList.Add(achieve);
        }
    }


    public AchieveModel GetAchieveById(int achieveId)
    {
        // Iterates without a null check and returns null without logging when the id is absent.
        foreach (AchieveModel r in achieveList)
        {
            if (r.Id == achieveId)
            {
                return r;
            }
        }
        return null;
    }

    /// <summary>
    /// 获得Achieve成就的List<>
    /// </summary>
    /// <returns></returns>
    public List<AchieveModel> GetAchieveList()
    {
        // Returns the shared achievement list itself; an empty table is reported as null.
        if (achieveList == null || achieveList.Count == 0)
        {
            Debug.Log("All achieve data is null!!!"); return null;
        }
        return achieveList;
    }

    //read Effect Config.xml
    private void LoadEffectConfig()
    {
        // Each effect row has an id, a name, a float lifeTime and an asset path.
        ArrayList xmlArrary = LoadingConfig("Config/Effect_Config");
        effectList = new List<EffectModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "effect")
            {
                Debug.Log("error tag == effect"); return;
            }
            EffectModel effect = new EffectModel();
            effect.setId(int.Parse(el2.Attribute("id")));
            effect.setName(el2.Attribute("name"));
            effect.setLifeTime(float.Parse(el2.Attribute("lifeTime")));
            effect.setAssetPath(el2.Attribute("asset"));

            effectList.Add(effect);
        }
    }

    /// <summary>
    /// 根据效果id获取效果
    /// </summary>
    /// <param name="id">效果id</param>
    /// <returns></returns>
    public EffectModel GetEffectByID(int id)
    {
        // First effect with the id in file order; unknown ids log and give null.
        if (effectList == null || effectList.Count == 0)
        {
            Debug.Log("All effect data is null!!!"); return null;
        }

        for (int i = 0; i < effectList.Count; i++)
        {
            if (effectList[i].getId() == id)
            {
                return effectList[i];
            }
        }
        Debug.Log("Effect can not find that id = " + id + "!!!!");
        return null;
    }

    /// <summary>
    ///  获得所有特效信息
    /// </summary>
    /// <returns></returns>
    public List<EffectModel> GetEffectList()
    {
        // Returns the shared effect list; an empty table is reported as null.
        if (effectList == null || effectList.Count == 0)
        {
            Debug.Log("All effect data is null!!!"); return null;
        }
        return effectList;
    }

    /// <summary>
    /// 获得所有道具信息
    /// </summary>
    /// <returns></returns>
    public List<ItemModel> GetItemList()
    {
        // Returns the same list GetItemById scans, not a copy.
        if (itemList == null || itemList.Count == 0)
        {
            Debug.Log("All tools data is null!!!"); return null;
        }
        return itemList;
    }

    //read Shop Config.xml
    private void LoadShopConfig()
    {
        // Each shop row fills one ShopModel. type is cast straight from int to ShopTypeEnum, and
        // price and items stay raw strings for the model.
        ArrayList xmlArrary = LoadingConfig("Config/Shop_Config");
        shopList = new List<ShopModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "shop")
            {
                Debug.Log("error tag == shop"); return;
            }
            ShopModel shop = new ShopModel();
            shop.Id = int.Parse(el2.Attribute("id"));
            shop.Name = el2.Attribute("name");
            shop.Type = (ShopTypeEnum)(int.Parse(el2.Attribute("type")));
            shop.ShowStr = el2.Attribute("showStr");
            shop.Icon = el2.Attribute("icon");
            shop.ShowOrder = int.Parse(el2.Attribute("showOrder"));
            shop.setPrice(el2.Attribute("price"));
            shop.setItems(el2.Attribute("items"));
            shopList.Add(shop);
        }

    }

    /// <summary>
    /// 获得所有商城道具信息
    /// </summary>
    /// <returns></returns>
    public List<ShopModel> GetAllShopList()
    {
        // Returns the shared shop list; an empty table is reported as null.
        if (shopList == null || shopList.Count == 0)
        {
            Debug.Log("All shop data is null!!!"); return null;
        }
        return shopList;
    }

    /// <summary>
    /// 根据道具id查找
    /// </summary>
    /// <param name="id">道具id</param>
    /// <returns></returns>
    public ShopModel GetShopById(int id)
    {
        // First shop entry with the id in file order, or null after logging.
        if (shopList == null || shopList.Count == 0)
        {
            Debug.Log("All shop data is null!!!"); return null;
        }

        foreach (ShopModel t in shopList)
        {
            if (t.Id == id)
            {
                return t;
            }
        }
        Debug.Log("Effect can not find that id = " + id + "!!!!");
        return null;
    }

    //read SignIn Config.xml
    private void LoadSignInConfig()
    {
        // Each signIn row ties a day number to a prize, read from the item attribute, and a
        // buQianCost string.
        ArrayList xmlArrary = LoadingConfig("Config/SignIn_Config");
        signInList = new List<SignInModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "signIn")
            {
                Debug.Log("error tag == signIn"); return;
            }
            SignInModel signIn = new SignInModel();
            signIn.Id = int.Parse(el2.Attribute("id"));
            signIn.Day = int.Parse(el2.Attribute("day"));
            signIn.setPrize(el2.Attribute("item"));
            signIn.setBuQianCost(el2.Attribute("buQianCost"));
            signInList.Add(signIn);
        }
    }

    /// <summary>
    /// 获取全部签到奖励信息
    /// </summary>
    /// <returns></returns>
    public List<SignInModel> GetAllSignInList()
    {
        // Returns the shared sign-in list; an empty table is reported as null.
        if (signInList == null || signInList.Count == 0)
        {
            Debug.Log("All signIn data is null!!!"); return null;
        }
        return signInList;
    }

    /// <summary>
    /// 根据奖励编号获获得奖励对象
    /// </summary>
    /// <param name="id">奖励编号</param>
    /// <returns></returns>
    public SignInModel GetSignInModelById(int id)
    {
        // Matches on Id. GetSignInModelByDay below does the same scan on Day, so the two keys can
        // point at different rows.
        if (signInList == null || signInList.Count == 0)
        {
            Debug.Log("All signIn data is null!!!"); return null;
        }

        for (int i = 0; i < signInList.Count; i++)
        {
            if (signInList[i].Id == id)
            {
                return signInList[i];
            }
        }
        Debug.Log("signIn can not find that id = " + id + "!!!!");
        return null;
    }


    /// <summary>
    /// 根据签到奖励天数 获得奖励对象
    /// </summary>
    /// <param name="day">奖励天数</param>
    /// <returns></returns>
    public SignInModel GetSignInModelByDay(int day)
    {
        // First row whose Day equals the argument, in file order; a day with no row logs and gives
        // null.
        if (signInList == null || signInList.Count == 0)
        {
            Debug.Log("All signIn data is null!!!"); return null;
        }

        for (int i = 0; i < signInList.Count; i++)
        {
            if (signInList[i].Day == day)
            {
                return signInList[i];
            }
        }
        Debug.Log("signIn can not find that day = " + day + "!!!!");
        return null;
    }


    //read LuckDraw Config.xml
    private void LoadLuckDrawConfig()
    {
        // Each luckdraw row fills one LuckDrawModel. prizeType goes through a byte cast to
        // LuckDrawEnum.
        ArrayList xmlArrary = LoadingConfig("Config/LuckDraw_Config");
        luckDrawList = new List<LuckDrawModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "luckdraw")
            {
                Debug.Log("error tag == luckdraw"); return;
            }
            LuckDrawModel luckDraw = new LuckDrawModel();
            luckDraw.Id = int.Parse(el2.Attribute("id"));
            luckDraw.setName(el2.Attribute("name"));
            luckDraw.setPriceType((LuckDrawEnum)(byte)(int.Parse(el2.Attribute("prizeType"))));
            luckDraw.setPrize(el2.Attribute("prize"));
            luckDraw.setWeight(int.Parse(el2.Attribute("weight"))); //设置权重
            luckDraw.setPrizeUseDesc(el2.Attribute("prizeUseDesc")); //设置该道具的使用描述
            luckDrawList.Add(luckDraw);

        }
    }

    /// <summary>
    /// 获取全部抽奖信息
    /// </summary>
    /// <returns></returns>
    public List<LuckDrawModel> GetLuckDrawList()
    {
        // Returns the shared draw list with the weights as loaded; nothing here normalises them.
        if (luckDrawList == null || luckDrawList.Count == 0)
        {
            Debug.Log("All luckDraw data is null!!!"); return null;
        }
        return luckDrawList;
    }

    /// <summary>
    /// 根据道具id获得道具model
    /// </summary>
    /// <param name="id">道具id</param>
    /// <returns></returns>
    public LuckDrawModel GetLuckDrawModelById(int id)
    {
        // First draw entry with the id in file order, or null after logging.
        if (luckDrawList == null || luckDrawList.Count == 0)
        {
            Debug.Log("All luckDraw data is null!!!"); return null;
        }

        foreach (LuckDrawModel l in luckDrawList)
        {
            if (l.Id == id)
            {
                return l;
            }
        }
        Debug.Log("Effect can not find that id = " + id + "!!!!");
        return null;
    }

    //read GiftBag Config.xml
    private void LoadGiftBagConfig()
    {
        // Each giftbag row fills one GiftBagModel. type is cast through byte to GiftBagEnum, and
        // goods and showPrice stay raw strings.
        ArrayList xmlArrary = LoadingConfig("Config/GiftBag_Config");
        giftBagList = new List<GiftBagModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "giftbag")
            {
                Debug.Log("error tag == giftbag"); return;
            }
            GiftBagModel giftBag = new GiftBagModel();
            giftBag.Id = int.Parse(el2.Attribute("id"));
            giftBag.Name = el2.Attribute("name");
            giftBag.ShowOrder = int.Parse(el2.Attribute("showOrder"));
            giftBag.Type = (GiftBagEnum)(byte)(int.Parse(el2.Attribute("type")));
            giftBag.Icon = el2.Attribute("icon");
            giftBag.IsDisappear = int.Parse(el2.Attribute("isDisappear")); //判断是否是一次性礼包
            giftBag.Goods = el2.Attribute("goods");
            giftBag.SMS = int.Parse(el2.Attribute("SMSPay"));
            giftBag.HeroId = int.Parse(el2.Attribute("heroId"));
            giftBag.ShowPrice = el2.Attribute("showPrice");
            giftBagList.Add(giftBag);

        }
    }

    /// <summary>
    /// 获取全部礼包信息
    /// </summary>
    /// <returns></returns>
    public List<GiftBagModel> GetGiftBagList()
    {
        // Returns the shared gift bag list; an empty table is reported as null.
        if (giftBagList == null || giftBagList.Count == 0)
        {
            Debug.Log("All luckDraw data is null!!!"); return null;
        }
        return giftBagList;
    }

    /// <summary>
    /// 根据道具id获得道具model
    /// </summary>
    /// <param name="id">道具id</param>
    /// <returns></returns>
    public GiftBagModel GetGiftBagModelById(int id)
    {
        // First gift bag with the id in file order, or null after logging.
        if (giftBagList == null || giftBagList.Count == 0)
        {
            Debug.Log("All luckDraw data is null!!!"); return null;
        }

        foreach (GiftBagModel g in giftBagList)
        {
            if (g.Id == id)
            {
                return g;
            }
        }
        Debug.Log("Gift can not find that id = " + id + "!!!!");
        return null;
    }

    //read PlayerLv Config.xml
    private void LoadPlayerLvConfig()
    {
        // Each playerLv row stores a level with its maxExp and totalMaxExp exactly as written in
        // the file.
        ArrayList xmlArrary = LoadingConfig("Config/PlayerLv_Config");
        playerLvList = new List<PlayerLvModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "playerLv")
            {
                Debug.Log("error tag == playerLv"); return;
            }
            PlayerLvModel playerLv = new PlayerLvModel();
            playerLv.Id = int.Parse(el2.Attribute("id"));
            playerLv.Lv = int.Parse(el2.Attribute("lv"));
            playerLv.ShowName = el2.Attribute("name");
            playerLv.MaxExp = int.Parse(el2.Attribute("maxExp"));
            playerLv.TotalMaxExp = int.Parse(el2.Attribute("totalMaxExp"));
            playerLv.PlayerTitle = el2.Attribute("playerTitle");
            playerLvList.Add(playerLv);
        }
    }

    /// <summary>
    ///  根据玩家等级获得玩家对象
    /// </summary>
    /// <param name="level">玩家等级</param>
    /// <returns></returns>
    public PlayerLvModel GetPlayerLvModelByLv(int level)
    {
        // Matches on Lv, not Id; the first row with that level wins.
        if (playerLvList == null || playerLvList.Count == 0)
        {
            Debug.Log("All luckDraw data is null!!!"); return null;
        }

        foreach (PlayerLvModel playerLv in playerLvList)
        {
            if (playerLv.Lv == level)
            {
                return playerLv;
            }
        }
        Debug.Log("playerlv can not find that level = " + level + "!!!!");
        return null;
    }

    /// <summary>
    /// 获的玩家等级列表
    /// </summary>
    /// <returns></returns>
    public List<PlayerLvModel> GetAllPlayerLvModel()
    {
        // Returns the shared player level list in file order.
        if (playerLvList == null || playerLvList.Count == 0)
        {
            Debug.Log("All luckDraw data is null!!!"); return null;
        }
        return playerLvList;
    }

    //read Audio Config.xml
    private void LoadAudioConfig()
    {
        // Each audio row has an id, an asset path, a name and an int isLoop flag.
        ArrayList xmlArrary = LoadingConfig("Config/Audio_Config");
        audioList = new List<AudioModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "audio")
            {
                Debug.Log("error tag == audio"); return;
            }
            AudioModel audio = new AudioModel();
            audio.Id = int.Parse(el2.Attribute("id"));
            audio.IsLoop = int.Parse(el2.Attribute("isLoop"));
            audio.Asset = el2.Attribute("asset");
            audio.Name = el2.Attribute("name");
            audioList.Add(audio);
        }
    }


    /// <summary>
    /// 根据音频id找音频对象
    /// </summary>
    /// <param name="id">音频id</param>
    /// <returns></returns>
    public AudioModel GetAudioModelById(int id)
    {
        // First audio entry with the id in file order, or null after logging.
        if (audioList == null || audioList.Count == 0)
        {
            Debug.Log("All audio data is null!!!"); return null;
        }

        for (int i = 0; i < audioList.Count; i++)
        {
            if (audioList[i].Id == id)
            {
                return audioList[i];
            }
        }
        Debug.Log("Audio can not find that id = " + id + "!!!!");
        return null;
    }

    /// <summary>
    /// 获取所有声音的asset路径、播放方式、id列表
    /// </summary>
    /// <returns></returns>
    public List<AudioModel> GetAllAudioModel()
    {
        // Returns the shared audio list itself; an empty table is reported as null.
        if (audioList == null || audioList.Count == 0)
        {
            Debug.Log("All audio data is null!!!"); return null;
        }
        return audioList;
    }

    //read TileItem Config.xml
    private void LoadTileItemConfig()
    {
        // Each tileitem row stores an id, a mark number and a raw itemsId string.
        ArrayList xmlArrary = LoadingConfig("Config/TileItems_Config");
        tileItemList = new List<TileItemModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tileitem")
            {
                Debug.Log("error tag == tileitem"); return;
            }
            TileItemModel tileItem = new TileItemModel();
            tileItem.setId(int.Parse(el2.Attribute("id")));
            tileItem.setMark(int.Parse(el2.Attribute("mark")));
            tileItem.setItems(el2.Attribute("itemsId"));
            tileItemList.Add(tileItem);
        }
    }

    /// <summary>
    /// 根据id获取TileItemModel
    /// </summary>
    /// <param name="id">id</param>
    /// <returns></returns>
    public TileItemModel GetTileItemById(int id)
    {
        // First combination with the id in file order, or null after logging.
        if (tileItemList == null || tileItemList.Count == 0)
        {
            Debug.Log("All TileItem data is null!!!"); return null;
        }

        for (int i = 0; i < tileItemList.Count; i++)
        {
            if (tileItemList[i].getId() == id)
            {
                return tileItemList[i];
            }
        }
        Debug.Log("TileItem can not find that id =" + id);
        return null;

    }

    /// <summary>
    /// 根据马克获得地格道具组合
    /// </summary>
    /// <param name="mark">mark</param>
    /// <returns></returns>
    public TileItemModel GetRandomTileItemByMark(int mark)
    {
        if (tileItemList == null || tileItemList.Count == 0)
        {
            Debug.Log("All TileItem data is null!!!"); return null;
        }

        // Collects every combination with the requested mark, keeping file order.
        List<TileItemModel> lists = new List<TileItemModel>();
        for (int i = 0; i < tileItemList.Count; i++)
        {
            if (tileItemList[i].getMark() == mark)
            {
                lists.Add(tileItemList[i]);
            }
        }

        if (lists == null || lists.Count == 0)
        {
            Debug.Log("TileItem can not find that mark =" + mark);
            return null;
        }
        // Range's int maximum is exclusive, so with three matches the index is 0, 1 or 2, each
        // equally likely. It draws from Unity's generator, not myRandom.
        int index = UnityEngine.Random.Range(0, lists.Count);
        return lists[index];
    }

    /// <summary>
    /// 获得组合列表
    /// </summary>
    /// <returns></returns>
    public List<TileItemModel> GetTileItemList()
    {
        // Returns the shared combination list itself.
        if (tileItemList == null || tileItemList.Count == 0)
        {
            Debug.Log("All TileItem data is null!!!"); return null;
        }

        return tileItemList;

    }

    /// <summary>
    /// 根据难度查询该难度下的所有地格道具组合
    /// </summary>
    /// <param name="difficult">难度1 2 3</param>
    /// <returns></returns>
       public List<TileItemModel> GetTileItemByDifficult(int difficult)
    {
        if (tileItemList == null || tileItemList.Count == 0)
        {
            Debug.Log("All TileItem data is null!!!"); return null;
        }

        // Filters on each combination's getTileType value. A difficulty with no combinations gives
        // an empty list, not null, and nothing is logged.
        List<TileItemModel> listTileItem = new List<TileItemModel>();

        for (int i = 0; i < tileItemList.Count; i++)
        {
            if (tileItemList[i].getTileType() == difficult)
            {
                listTileItem.Add(tileItemList[i]);
            }
        }
        return listTileItem; 
    }

    //read WingItem Config.xml
    private void LoadWingItemConfig()
    {
        // Uses the same tileitem tag and model as LoadTileItemConfig, but reads only id and
        // itemsId, so this loader sets no mark.
        ArrayList xmlArrary = LoadingConfig("Config/WingItems_Config");
        wingItemList = new List<TileItemModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tileitem")
            {
                Debug.Log("error tag == tileitem"); return;
            }
            TileItemModel wingItem = new TileItemModel();
            wingItem.setId(int.Parse(el2.Attribute("id")));
            wingItem.setItems(el2.Attribute("itemsId"));
            wingItemList.Add(wingItem);
        }
    }

    /// <summary>
    /// 获得翅膀道具，且这个翅膀道具没有难度区分
    /// </summary>
    /// <returns>翅膀道具</returns>
       public List<TileItemModel> GetWingItemList() {
           // Returns the wing list itself; an empty table is reported as null.
           if (wingItemList == null || wingItemList.Count == 0)
           {
               Debug.Log("All wingItemList data is null!!!"); return null;
           }

           return wingItemList; 
       }


    //tile item model end

    //read TileSort Config.xml
    private void LoadTileSortConfig()
    {
        // Reads tileSort rows with id, tilesCount, tiles, bossWar, diffcult and heroSpeed into
        // tileSortList.
        ArrayList xmlArrary = LoadingConfig("Config/TileSort_Config");
        tileSortList = new List<TileSortModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tileSort")
            {
                Debug.Log("error tag == tileSort"); return;
            }
            TileSortModel tileSort = new TileSortModel();
            tileSort.setId(int.Parse(el2.Attribute("id")));
            tileSort.setTilesCount(int.Parse(el2.Attribute("tilesCount")));
            tileSort.setTiles(el2.Attribute("tiles"));
            tileSort.setBossWarInfo(el2.Attribute("bossWar"));
            tileSort.setDiffcult(int.Parse(el2.Attribute("diffcult")));
            tileSort.setHeroSpeed(float.Parse(el2.Attribute("heroSpeed")));
            tileSortList.Add(tileSort);
        }
    }

    /// <summary>
    /// 根据计量mark获得相应的组合地格
    /// </summary>
    /// <param name="tilesCount">计量mark</param>
    /// <returns></returns>
    public TileSortModel GetTileSortByTilesCount(int tilesCount)
    {
        // Exact match on tilesCount; the first row in file order with that count is returned.
        if (tileSortList == null || tileSortList.Count == 0)
        {
            Debug.Log("All tileSortList data is null!!!"); return null;
        }

        for (int i = 0; i < tileSortList.Count; i++)
        {
            if (tileSortList[i].getTilesCount() == tilesCount)
            {
                return tileSortList[i];
            }
        }
        Debug.Log("tileSortModel can not find that tilesCount = " + tilesCount + "!!!!");
        return null;
    }

    //TileSort Test
    //read TileSortTest Config.xml
    private void LoadTileSortTestConfig()
    {
        // One file feeds ten lists. Each row is parsed once and then filed by its tileType into
        // one of them.
        ArrayList xmlArrary = LoadingConfig("Config/TileSortTest_Config");
        tileSortListA = new List<TileSortModel>();
        tileSortListB = new List<TileSortModel>();
        tileSortListC = new List<TileSortModel>();
        tileSortListD = new List<TileSortModel>();
        tileSortListE = new List<TileSortModel>();
        tileSortList5A = new List<TileSortModel>();
        tileSortList5B = new List<TileSortModel>();
        tileSortList5C = new List<TileSortModel>();
        tileSortList5D = new List<TileSortModel>();
        tileSortList5E = new List<TileSortModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tileSort")
            {
                Debug.Log("error tag == tileSort"); return;
            }
            TileSortModel tileSort = new TileSortModel();
            tileSort.setId(int.Parse(el2.Attribute("id")));
            tileSort.setTilesCount(int.Parse(el2.Attribute("tilesCount")));
            tileSort.setTiles(el2.Attribute("tiles"));
            tileSort.setBossWarInfo(el2.Attribute("bossWar"));
            // tileType is parsed twice with the same casts, once to store on the model and once
            // for the switch below, so the stored type and the chosen list agree.
            tileSort.setTileSortType((TileSortTypeEnum)(byte)(int.Parse(el2.Attribute("tileType"))));
            tileSort.setTileItemId(el2.Attribute("tileItemId")); //测试使用道具组合
            TileSortTypeEnum tileType = (TileSortTypeEnum)(byte)(int.Parse(el2.Attribute("tileType")));
            // A tileType outside the ten listed cases has no matching branch, so its row is built
            // and then dropped without a log.
            switch (tileType)
            {
                case TileSortTypeEnum.TypeA:
                    tileSortListA.Add(tileSort); //活动type为A的排序配置
                    break;
                case TileSortTypeEnum.TypeB:
                    tileSortListB.Add(tileSort); //活动type为B的排序配置
                    break;
                case TileSortTypeEnum.TypeC:
                    tileSortListC.Add(tileSort); //活动type为C的排序配置
                    break;
                case TileSortTypeEnum.TypeD:
                    tileSortListD.Add(tileSort); //活动type为D的排序配置
                    break;
                case TileSortTypeEnum.TypeE:
                    tileSortListE.Add(tileSort); //活动type为E的排序配置
                    break;
                case TileSortTypeEnum.TypeFirst5A:
                    tileSortList5A.Add(tileSort); //5分钟开始时活动type为A的排序配置
                    break;
                case TileSortTypeEnum.TypeFirst5B:
                    tileSortList5B.Add(tileSort); //5分钟开始时活动type为B的排序配置
                    break;
                case TileSortTypeEnum.TypeFirst5C:
                    tileSortList5C.Add(tileSort); //5分钟开始时活动type为C的排序配置
                    break;
                case TileSortTypeEnum.TypeFirst5D:
                    tileSortList5D.Add(tileSort); //5分钟开始时活动type为D的排序配置
                    break;
                case TileSortTypeEnum.TypeFirst5E:
                    tileSortList5E.Add(tileSort); //5分钟开始时活动type为E的排序配置
                    break;

            }
        }
    }
    /// <summary>
    /// 获取对应的活动地格的排序
    /// </summary>
    /// <param name="tilesCount"></param>
    /// <returns></returns>
    public TileSortModel GetTileSortByTilesCountAndType(int tilesCount, TileSortTypeEnum tileType)
    {
        // Chooses the list by tileType, then returns that list's first row whose tilesCount equals
        // the argument. The ten branches differ only in the list they read and the log text. A
        // type with no branch reaches default and gives null.
        switch (tileType) {
            case TileSortTypeEnum.TypeA:
                 if (tileSortListA == null || tileSortListA.Count == 0)
                    {
                        Debug.Log("All tileSortListA data is null!!!"); return null;
                    }

                    for (int i = 0; i < tileSortListA.Count; i++)
                    {
                        if (tileSortListA[i].getTilesCount() == tilesCount)
                        {
                            return tileSortListA[i];
                        }
                    }
                    Debug.Log("tileSortModelA can not find that tilesCount = " + tilesCount + "!!!!");
                    return null;

                case TileSortTypeEnum.TypeB:
                 if (tileSortListB == null || tileSortListB.Count == 0)
                    {
                        Debug.Log("All tileSortListB data is null!!!"); return null;
                    }

                    for (int i = 0; i < tileSortListB.Count; i++)
                    {
                        if (tileSortListB[i].getTilesCount() == tilesCount)
                        {
                            return tileSortListB[i];
                        }
                    }
                    Debug.Log("tileSortListB can not find that tilesCount = " + tilesCount + "!!!!");
                    return null;

                 case TileSortTypeEnum.TypeC:
                 if (tileSortListC == null || tileSortListC.Count == 0)
                 {
                     Debug.Log("All tileSortListC data is null!!!"); return null;
                 }

                 for (int i = 0; i < tileSortListC.Count; i++)
                 {
                     if (tileSortListC[i].getTilesCount() == tilesCount)
                     {
                         return tileSortListC[i];
                     }
                 }
                 Debug.Log("tileSortListC can not find that tilesCount = " + tilesCount + "!!!!");
                 return null;

                 case TileSortTypeEnum.TypeD:
                 if (tileSortListD == null || tileSortListD.Count == 0)
                 {
                     Debug.Log("All tileSortListD data is null!!!"); return null;
                 }

                 for (int i = 0; i < tileSortListD.Count; i++)
                 {
                     if (tileSortListD[i].getTilesCount() == tilesCount)
                     {
                         return tileSortListD[i];
                     }
                 }
                 Debug.Log("tileSortListD can not find that tilesCount = " + tilesCount + "!!!!");
                 return null;

                 case TileSortTypeEnum.TypeE:
                 if (tileSortListE == null || tileSortListE.Count == 0)
                 {
                     Debug.Log("All tileSortListE data is null!!!"); return null;
                 }

                 for (int i = 0; i < tileSortListE.Count; i++)
                 {
                     if (tileSortListE[i].getTilesCount() == tilesCount)
                     {
                         return tileSortListE[i];
                     }
                 }
                 Debug.Log("tileSortListE can not find that tilesCount = " + tilesCount + "!!!!");
                 return null;

                 case TileSortTypeEnum.TypeFirst5A:
                 if (tileSortList5A == null || tileSortList5A.Count == 0)
                 {
                     Debug.Log("All tileSortList5A data is null!!!"); return null;
                 }

                 for (int i = 0; i < tileSortList5A.Count; i++)
                 {
                     if (tileSortList5A[i].getTilesCount() == tilesCount)
                     {
                         return tileSortList5A[i];
                     }
                 }
                 Debug.Log("tileSortList5A can not find that tilesCount = " + tilesCount + "!!!!");
                 return null;

                 case TileSortTypeEnum.TypeFirst5B:
                 if (tileSortList5B == null || tileSortList5B.Count == 0)
                 {
                     Debug.Log("All tileSortList5B data is null!!!"); return null;
                 }

                 for (int i = 0; i < tileSortList5B.Count; i++)
                 {
                     if (tileSortList5B[i].getTilesCount() == tilesCount)
                     {
                         return tileSortList5B[i];
                     }
                 }
                 Debug.Log("tileSortList5B can not find that tilesCount = " + tilesCount + "!!!!");
                 return null;

                case TileSortTypeEnum.TypeFirst5C:
                 if (tileSortList5C == null || tileSortList5C.Count == 0)
                 {
                     Debug.Log("All tileSortList5C data is null!!!"); return null;
                 }

                 for (int i = 0; i < tileSortList5C.Count; i++)
                 {
                     if (tileSortList5C[i].getTilesCount() == tilesCount)
                     {
                         return tileSortList5C[i];
                     }
                 }
                 Debug.Log("tileSortList5C can not find that tilesCount = " + tilesCount + "!!!!");
                 return null;

                case TileSortTypeEnum.TypeFirst5D:
                 if (tileSortList5D == null || tileSortList5D.Count == 0)
                 {
                     Debug.Log("All tileSortList5D data is null!!!"); return null;
                 }

                 for (int i = 0; i < tileSortList5D.Count; i++)
                 {
                     if (tileSortList5D[i].getTilesCount() == tilesCount)
                     {
                         return tileSortList5D[i];
                     }
                 }
                 Debug.Log("tileSortList5D can not find that tilesCount = " + tilesCount + "!!!!");
                 return null;

                case TileSortTypeEnum.TypeFirst5E:
                 if (tileSortList5E == null || tileSortList5E.Count == 0)
                 {
                     Debug.Log("All tileSortList5E data is null!!!"); return null;
                 }

                 for (int i = 0; i < tileSortList5E.Count; i++)
                 {
                     if (tileSortList5E[i].getTilesCount() == tilesCount)
                     {
                         return tileSortList5E[i];
                     }
                 }
                 Debug.Log("tileSortList5E can not find that tilesCount = " + tilesCount + "!!!!");
                 return null;

                  // Reached for any enum value without its own case above.
                  default:
                 Debug.Log("Error tileTyepEnum");
                 return null;
            }
        

    }

    //TileSort Test

    //Activity TileSort
    //read TileSort Config.xml
    private void LoadActivityTileSortConfig()
    {
        // Each activity tileSort row also carries a tileItemId string and a float heroSpeed.
        ArrayList xmlArrary = LoadingConfig("Config/TileSortActivity_Config");
        activityTileSortModel = new List<TileSortModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tileSort")
            {
                Debug.Log("error tag == tileSort"); return;
            }
            TileSortModel tileSort = new TileSortModel();
            tileSort.setId(int.Parse(el2.Attribute("id")));
            tileSort.setTilesCount(int.Parse(el2.Attribute("tilesCount")));
            tileSort.setTiles(el2.Attribute("tiles")); //导入地格type
            tileSort.setBossWarInfo(el2.Attribute("bossWar"));
            tileSort.setTileItemId(el2.Attribute("tileItemId")); //设置组合的id
            tileSort.setHeroSpeed(float.Parse(el2.Attribute("heroSpeed"))); //设置英雄跑动速度

            activityTileSortModel.Add(tileSort);
        }
    }

    /// <summary>
    /// 根据计量mark获得相应的组合地格
    /// </summary>
    /// <param name="tilesCount">计量mark</param>
    /// <returns></returns>
    public TileSortModel GetActivityTileSortByTilesCount(int tilesCount)
    {
        // Exact match on tilesCount within the activity sort list; the first match in file order
        // wins.
        if (activityTileSortModel == null || activityTileSortModel.Count == 0)
        {
            Debug.Log("All activityTileSortModel data is null!!!"); return null;
        }

        for (int i = 0; i < activityTileSortModel.Count; i++)
        {
            if (activityTileSortModel[i].getTilesCount() == tilesCount)
            {
                return activityTileSortModel[i];
            }
        }
        Debug.Log("tileSortModel can not find that tilesCount = " + tilesCount + "!!!!");
        return null;
    }




    //Activity TileSort


    //read TileSpeed Config.xml
    private void LoadTileSpeedConfig()
    {
        // Each tileSpeed row is keyed by tilesCount and holds per-count settings.
        ArrayList xmlArrary = LoadingConfig("Config/TileSpeed_Config");
        tileSpeedList = new List<TileSpeedModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tileSpeed")
            {
                Debug.Log("error tag == tileSpeed"); return;
            }
            TileSpeedModel tileSpeed = new TileSpeedModel();
            tileSpeed.setId(int.Parse(el2.Attribute("id")));
            tileSpeed.setTilesCount(int.Parse(el2.Attribute("tilesCount")));
            tileSpeed.setHeroSpeed(float.Parse(el2.Attribute("heroSpeed")));
            tileSpeed.setDiffcult(int.Parse(el2.Attribute("difficult"))); //使用难度区分这个字段
            tileSpeed.setBossId(int.Parse(el2.Attribute("bossId"))); //返回boss id 
            tileSpeed.setRateId(int.Parse(el2.Attribute("rate"))); //返回计量1-> 跳子概率
            tileSpeed.setChangeSceneRate(int.Parse(el2.Attribute("transformSceneRate"))); //返回计量2->变身地格概率
            tileSpeedList.Add(tileSpeed);
        }
    }

    /// <summary>
    /// 根据computeMark获得组合地格
    /// </summary>
    /// <param name="tilesCount">计量mark</param>
    /// <returns></returns>
    public TileSpeedModel GetTileSpeedByTilesCount(int tilesCount)
    {
        // Exact match, not a range. With rows at tilesCount 10 and 20, a query for 15 finds
        // nothing and returns null.
        if (tileSpeedList == null || tileSpeedList.Count == 0)
        {
            Debug.Log("All tileSpeedList data is null!!!"); return null;
        }

        for (int i = 0; i < tileSpeedList.Count; i++)
        {
            if (tileSpeedList[i].getTilesCount() == tilesCount)
            {
                return tileSpeedList[i];
            }
        }
        Debug.Log("tileSpeedList can not find that tilesCount = " + tilesCount + "!!!!");
        return null;
    }

    //read tileBoss Config.xml
    private void LoadTileBossConfig()
    {
        // Each tileBoss row ties a tilesCount to a raw bossWar string.
        ArrayList xmlArrary = LoadingConfig("Config/TileBoss_Config");
        tileBossList = new List<TileBossModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tileBoss")
            {
                Debug.Log("error tag == tileBoss"); return;
            }
            TileBossModel tileBoss = new TileBossModel();
            tileBoss.setId(int.Parse(el2.Attribute("id")));
            tileBoss.setTilesCount(int.Parse(el2.Attribute("tilesCount"))); //计数mark
            tileBoss.setBossWarInfo(el2.Attribute("bossWar")); //是否是boss 遭遇战
            tileBossList.Add(tileBoss);
        }
    }

    /// <summary>
    /// 根据computeMark获TileBossModel对象
    /// </summary>
    /// <param name="tilesCount">计量mark</param>
    /// <returns></returns>
    public TileBossModel GetTileBossByTilesCount(int tilesCount)
    {
        // Exact match on tilesCount; counts between configured rows give null after logging.
        if (tileBossList == null || tileBossList.Count == 0)
        {
            Debug.Log("All tileBossList data is null!!!"); return null;
        }

        for (int i = 0; i < tileBossList.Count; i++)
        {
            if (tileBossList[i].getTilesCount() == tilesCount)
            {
                return tileBossList[i];
            }
        }
        Debug.Log("tileBossList can not find that tilesCount = " + tilesCount + "!!!!");
        return null;
    }


    //read Boss Config.xml
    private void LoadBossConfig()
    {
        // Each boss row stores its ids, start and end difficulty and lighting ids, and an int
        // bossHp.
        ArrayList xmlArrary = LoadingConfig("Config/Boss_Config");
        bossList = new List<BossModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "boss")
            {
                Debug.Log("error tag == boss"); return;
            }
            BossModel boss = new BossModel();
            boss.setId(int.Parse(el2.Attribute("id")));
            boss.setBossId(int.Parse(el2.Attribute("bossId"))); 
            boss.setStartDiffcultId(int.Parse(el2.Attribute("startDiffcultId"))); 
            boss.setEndDiffcultId(int.Parse(el2.Attribute("endDiffcultId"))); 
            boss.setStartLightingId(int.Parse(el2.Attribute("startLigtingId"))); 
            boss.setEndLightingId(int.Parse(el2.Attribute("endLightingId"))); 
            boss.setBossHp(int.Parse(el2.Attribute("bossHp"))); 
            
            bossList.Add(boss);
        }
    }

    /// <summary>
    /// 根据id获BossModel对象
    /// </summary>
    /// <param name="id">boss id</param>
    /// <returns></returns>
    public BossModel GetBossById(int id)
    {
        // Matches the row id, not the bossId attribute also stored on each row.
        if (bossList == null || bossList.Count == 0)
        {
            Debug.Log("All bossList data is null!!!"); return null;
        }

        for (int i = 0; i < bossList.Count; i++)
        {
            if (bossList[i].getId() == id)
            {
                return bossList[i];
            }
        }
        Debug.Log("bossList can not find that id = " + id + "!!!!");
        return null;
    }

    //read bossDiffcult Config.xml
    private void LoadBossDiffcultConfig()
    {
        // Each bossDiffcult row has a float time, two item strings and a daoDan string, all handed
        // to the model as read.
        ArrayList xmlArrary = LoadingConfig("Config/BossDiffcult_Config");
        bossDiffcultList = new List<BossDiffcultModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "bossDiffcult")
            {
                Debug.Log("error tag == bossDiffcult"); return;
            }
            BossDiffcultModel bossDiffcult = new BossDiffcultModel();
            bossDiffcult.setId(int.Parse(el2.Attribute("id")));
            bossDiffcult.setTime(float.Parse(el2.Attribute("time")));
            bossDiffcult.setItems(el2.Attribute("item1")); 
            bossDiffcult.setItems(el2.Attribute("item2"));
            bossDiffcult.setDaoDan(el2.Attribute("daoDan")); 

            bossDiffcultList.Add(bossDiffcult);
        }
    }

    /// <summary>
    /// 根据id获BossDiffcultModel对象
    /// </summary>
    /// <param name="id">boss id</param>
    /// <returns></returns>
    public BossDiffcultModel GetBossDiffcultById(int id)
    {
        // First boss difficulty with the id in file order, or null after logging.
        if (bossDiffcultList == null || bossDiffcultList.Count == 0)
        {
            Debug.Log("All bossDiffcultList data is null!!!"); return null;
        }

        for (int i = 0; i < bossDiffcultList.Count; i++)
        {
            if (bossDiffcultList[i].getId() == id)
            {
                return bossDiffcultList[i];
            }
        }
        Debug.Log("bossDiffcultList can not find that id = " + id + "!!!!");
        return null;
    }

    //read achieveType Config.xml
    private void LoadAchieveTypeConfig()
    {
        // Each achieveType row links a type number to the id of the first achievement of that
        // type.
        ArrayList xmlArrary = LoadingConfig("Config/AchieveType_Config");
        achieveTypeList = new List<AchieveTypeModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "achieveType")
            {
                Debug.Log("error tag == achieveType"); return;
            }
            AchieveTypeModel achieveType = new AchieveTypeModel();
            achieveType.Id = int.Parse(el2.Attribute("id"));
            achieveType.Type = int.Parse(el2.Attribute("type"));
            achieveType.FirstAchieveId = int.Parse(el2.Attribute("firstAchieveId"));
      
            achieveTypeList.Add(achieveType);
        }
    }


    /// <summary>
    /// 获得所有成就种类对象
    /// </summary>
    /// <returns></returns>
    public List<AchieveTypeModel> GetAllAchieveTypeModel()
    {
        // Returns the shared achievement type list itself.
        if (achieveTypeList == null || achieveTypeList.Count == 0)
        {
            Debug.Log("All achieveTypeModel data is null!!!"); return null;
        }
        return achieveTypeList;
        
    }

    /// <summary>
    /// 根据成就类型获得成就类型集合
    /// </summary>
    /// <returns></returns>
    public List<AchieveTypeModel> GetAllAchieveTypeModelByType()
    {
        // Takes no type argument; it keeps only rows whose Type equals 1, in file order, and
        // returns an empty list rather than null when none match.
        if (achieveTypeList == null || achieveTypeList.Count == 0)
        {
            Debug.Log("All achieveTypeModel data is null!!!"); return null;
        }
        List<AchieveTypeModel> list = new List<AchieveTypeModel>();
        foreach (AchieveTypeModel achieve in achieveTypeList)
        {
            if (achieve.Type == 1)
            {
                list.Add(achieve);
            }
        }
        return list;

    }

    //read alertText Config.xml
    private void LoadAlertTextConfig()
    {
        // Each alertText row has an id, a float time and the text itself.
        ArrayList xmlArrary = LoadingConfig("Config/AlertText_Config");
        alertTextList = new List<AlertTextModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "alertText")
            {
                Debug.Log("error tag == alertText"); return;
            }
            AlertTextModel alertText = new AlertTextModel();
            alertText.setId(int.Parse(el2.Attribute("id")));
            alertText.setTime(float.Parse(el2.Attribute("time")));
            alertText.setText(el2.Attribute("text")); 
            alertTextList.Add(alertText);
        }
    }

    /// <summary>
    /// 根据id获得对应的警告文本对象
    /// </summary>
    /// <param name="id">警告id</param>
    /// <returns>警告文本对象</returns>
    public AlertTextModel GetAlertTextById(int id)
    {
        // First alert with the id in file order, or null after logging.
        if (alertTextList == null || alertTextList.Count == 0)
        {
            Debug.Log("All alertTextList data is null!!!"); return null;
        }

        for (int i = 0; i < alertTextList.Count; i++)
        {
            if (alertTextList[i].getId() == id)
            {
                return alertTextList[i];
            }
        }
        Debug.Log("alertTextList can not find that id = " + id + "!!!!");
        return null;
    }


    //read npcName Config.xml
    private void LoadNPCNameConfig()
    {
        // Each npcName row pairs a name with an existTile threshold. The lookup below assumes
        // these thresholds rise through the file.
        ArrayList xmlArrary = LoadingConfig("Config/NPCName_Config");
        npcNameList = new List<NPCNameModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "npcName")
            {
                Debug.Log("error tag == npcName"); return;
            }
            NPCNameModel npcName = new NPCNameModel();
            npcName.setId(int.Parse(el2.Attribute("id")));
            npcName.setExistTile(int.Parse(el2.Attribute("existTile")));
            npcName.setNpcName(el2.Attribute("npcName")); 
            npcNameList.Add(npcName);
        }
    }

    /// <summary>
    /// 根据走过的地格的个数（地格个数一定是按照列表中的大小顺序增加的）获取应显示的NPC名称
    /// </summary>
    /// <param name="tileCount">当前经过的地格数量</param>
    /// <returns>当前NPC名字的对象</returns>
    public NPCNameModel GetNPCNameByTileCount(int tileCount)
    {
        if (npcNameList == null || npcNameList.Count == 0)
        {
            Debug.Log("All npcNameList data is null!!!"); return null;
        }

        // Returns the first row whose threshold is at least tileCount. With thresholds 100, 300
        // and 600, a tileCount of 250 gets the 300 row and 100 gets the 100 row.
        for (int i = 0; i < npcNameList.Count; i++)
        {
            if (tileCount <= npcNameList[i].getExistTile())
            {
                return npcNameList[i];
            }
        }
        Debug.Log("npcNameList can not find that tileCount = " + tileCount + "!!!!\n return first model");
        // Past the last threshold there is no match, so the first row is reused. With the
        // thresholds above, tileCount 700 returns the 100 row.
        return npcNameList[0];
    }


    //read Activity Config.xml
    private void LoadActivityConfig()
    {
        // Each activity row fills one ActivityModel, including start and end tile counts, a
        // play-count limit and a risk level type.
        ArrayList xmlArrary = LoadingConfig("Config/Activity_Config");
        activityList = new List<ActivityModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "activity")
            {
                Debug.Log("error tag == activity"); return;
            }
            ActivityModel activity = new ActivityModel();
            activity.setId(int.Parse(el2.Attribute("id"))); //活动id
            activity.setName(el2.Attribute("name")); //活动名称
            activity.setPrize(el2.Attribute("prize")); //活动奖励
            activity.setCompleteValue(int.Parse(el2.Attribute("value"))); //完成活动需要得到的值
            activity.setDiscribe(el2.Attribute("discribe")); //活动描述
            activity.setStartTileCount(int.Parse(el2.Attribute("startTileCount")));
            activity.setEndTileCount(int.Parse(el2.Attribute("endTileCount"))); //结束时经过的地格个数
            activity.setIcon(el2.Attribute("icon")); //图标url
            activity.setTile1(el2.Attribute("tile1"));
            activity.setTile2(el2.Attribute("tile2"));
            activity.setUnit(el2.Attribute("unit"));
            activity.setMaxPlayTimes(int.Parse(el2.Attribute("playTimes")));
            activity.setRiskLevelType(int.Parse(el2.Attribute("riskLevelType")));
            activityList.Add(activity);
        }
    }

    /// <summary>
    /// 根据id获取活动的model
    /// </summary>
    /// <param name="id">活动id</param>
    /// <returns></returns>
    public ActivityModel GetActivityById(int id)
    {
        // First activity with the id in file order, or null after logging.
        if (activityList == null || activityList.Count == 0)
        {
            Debug.Log("All activityList data is null!!!"); return null;
        }

        for (int i = 0; i < activityList.Count; i++)
        {
            if (activityList[i].getId() == id)
            {
                return activityList[i];
            }
        }
        Debug.Log("activityList can not find that id = " + id);
        return null;
    }

    /// <summary>
    /// 获取全部活动信息
    /// </summary>
    /// <returns></returns>
    public List<ActivityModel> GetAllActivityModel()
    {
        // Returns the shared activity list itself; an empty table is reported as null.
        if (activityList == null || activityList.Count == 0)
        {
            Debug.Log("All activityList data is null!!!"); return null;
        }
        return activityList;
    }

    //read tips Config.xml
    private void LoadTipsConfig()
    {
        // Each tip element carries an id and a text.
        ArrayList xmlArrary = LoadingConfig("Config/Tips_Config");
        tipsList = new List<TipsModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tip")
            {
                Debug.Log("error tag == tip"); return;
            }
            TipsModel tips = new TipsModel();
            tips.setId(int.Parse(el2.Attribute("id"))); //提示id
            tips.setText(el2.Attribute("text")); //文本内容
            tipsList.Add(tips);
        }
    }

    /// <summary>
    /// 获取一条随机提示语
    /// </summary>
    /// <returns></returns>
    public TipsModel GetRandomTips()
    {
        if (tipsList == null || tipsList.Count == 0)
        {
            Debug.Log("All tipsList data is null!!!"); return null;
        }
        // Range's int maximum is exclusive, so every tip index from 0 to Count - 1 can come up.
        int tip=UnityEngine.Random.Range(0, tipsList.Count);
        return tipsList[tip];

    }


    //read PlayerName Config.xml
    private void LoadPlayerNameConfig()
    {
        // Each playerName row stores a given name and a surname separately.
        ArrayList xmlArrary = LoadingConfig("Config/PlayerName_Config");
        playerNameList = new List<PlayerNameModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "playerName")
            {
                Debug.Log("error tag == playerName"); return;
            }
            PlayerNameModel playerName = new PlayerNameModel();
            playerName.setId(int.Parse(el2.Attribute("id"))); //id
            playerName.setName(el2.Attribute("name")); //名字
            playerName.setSurName(el2.Attribute("surName")); //姓
            playerNameList.Add(playerName);
        }
    }

    /// <summary>
    /// 随机取出一个玩家名字的对象
    /// </summary>
    /// <returns>玩家名字对象</returns>
    public PlayerNameModel GetRandomPlayerName()
    {
        if (playerNameList == null || playerNameList.Count == 0)
        {
            Debug.Log("All playerNameList data is null!!!"); return null;
        }
        // Uniform pick over all rows with Unity's generator; given names and surnames are not
        // mixed across rows here.
        int index = UnityEngine.Random.Range(0, playerNameList.Count);
        return playerNameList[index];

    }


    //read SkillLvUpPrice Config.xml
    private void LoadSkillLvUpPriceConfig()
    {
        // Each skillPirce row holds display data and a price for each of five levels.
        ArrayList xmlArrary = LoadingConfig("Config/SkillLvPrice_Config");
        skillLvUpPriceList = new List<SkillLvUpPriceModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "skillPirce")
            {
                Debug.Log("error tag == skillPirce"); return;
            }
            SkillLvUpPriceModel skillLvUpPrice = new SkillLvUpPriceModel();
            skillLvUpPrice.setId(int.Parse(el2.Attribute("id")));
            // The same id attribute is parsed a second time and cast to SkillPriceType, so a row's
            // price type is the enum member whose number equals its id.
            skillLvUpPrice.SetSkillType((SkillPriceType)(int.Parse(el2.Attribute("id"))));
            skillLvUpPrice.setIcon(el2.Attribute("icon")); //技能图标
            skillLvUpPrice.setSkillName(el2.Attribute("skillName")); //技能名字
            skillLvUpPrice.setSkillDesc(el2.Attribute("skillDesc")); //技能描述
            // Prices for levels 1 to 5 come from attributes lv1 to lv5 and are stored keyed by
            // level number. All five must be present and numeric, or int.Parse throws.
            int lv1 = int.Parse(el2.Attribute("lv1"));  //技能等级为1时，价格
            skillLvUpPrice.AddPriceToDictionary(1, lv1);
            int lv2 = int.Parse(el2.Attribute("lv2"));  //技能等级为2时，价格
            skillLvUpPrice.AddPriceToDictionary(2, lv2);
            int lv3 = int.Parse(el2.Attribute("lv3"));  //技能等级为3时，价格
            skillLvUpPrice.AddPriceToDictionary(3, lv3);
            int lv4 = int.Parse(el2.Attribute("lv4"));  //技能等级为4时，价格
            skillLvUpPrice.AddPriceToDictionary(4, lv4);
            int lv5 = int.Parse(el2.Attribute("lv5"));  //技能等级为5时，价格
            skillLvUpPrice.AddPriceToDictionary(5, lv5);

            skillLvUpPriceList.Add(skillLvUpPrice);
        }
    }

    /// <summary>
    /// 根据技能id获得技能等级价格的对象
    /// </summary>
    /// <param name="id">技能id</param>
    /// <returns>对象</returns>
    public SkillLvUpPriceModel GetSkillLvUpPriceById(int id)
    {
        // First price row with the id in file order, or null after logging.
        if (skillLvUpPriceList == null || skillLvUpPriceList.Count == 0)
        {
            Debug.Log("All skillLvUpPriceList data is null!!!"); return null;
        }

        for (int i = 0; i < skillLvUpPriceList.Count; i++)
        {
            if (skillLvUpPriceList[i].getId() == id)
            {
                return skillLvUpPriceList[i];
            }
        }
        Debug.Log("skillLvUpPriceList can not find that id = " + id);
        return null;
    }

    /// <summary>
    /// 获取全部技能升级价格信息
    /// </summary>
    /// <returns></returns>
    public List<SkillLvUpPriceModel> GetAllSkillLvUpPriceModel()
    {
        // Returns the shared price list itself.
        if (skillLvUpPriceList == null || skillLvUpPriceList.Count == 0)
        {
            Debug.Log("All skillLvUpPriceList data is null!!!"); return null;
        }
        return skillLvUpPriceList;
    }

    //read SkillRate Config.xml
    private void LoadSkillRateConfig()
    {
        // Each skillRate row pairs a level with a float rate.
        ArrayList xmlArrary = LoadingConfig("Config/SkillLvRate_Config");
        skillRateList = new List<SkillRateModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "skillRate")
            {
                Debug.Log("error tag == skillRate"); return;
            }
            SkillRateModel skillRate = new SkillRateModel();
            skillRate.setId(int.Parse(el2.Attribute("id")));
            skillRate.setLv(int.Parse(el2.Attribute("lv")));
            skillRate.setRate(float.Parse(el2.Attribute("rate")));

            skillRateList.Add(skillRate);
        }
    }


    /// <summary>
    /// 根据技能等级获取技能rate对象
    /// </summary>
    /// <param name="lv">技能等级</param>
    /// <returns>技能rate对象</returns>
    public SkillRateModel GetSkillRateModelByLv(int lv)
    {
        // Matches on the level field; the first row with that level wins.
        if (skillRateList == null || skillRateList.Count == 0)
        {
            Debug.Log("All skillRateList data is null!!!"); return null;
        }

        for (int i = 0; i < skillRateList.Count; i++)
        {
            if (skillRateList[i].getLv() == lv)
            {
                return skillRateList[i];
            }
        }
        Debug.Log("skillRateList can not find that id = " + lv);
        return null;
    }


    //read DailyQuestType Config.xml
    private void LoadDailyQuestTypeConfig()
    {
        // Each dailyQuestType row maps a name to a DailyQuestType value. getRandomThreeType picks
        // from these rows.
        ArrayList xmlArrary = LoadingConfig("Config/1225/DailyQuestType_Config");
        dailyQuestTypeList = new List<DailyQuestTypeModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "dailyQuestType")
            {
                Debug.Log("error tag == dailyQuestType"); return;
            }
            DailyQuestTypeModel dailyQuestType = new DailyQuestTypeModel();
            dailyQuestType.setId(int.Parse(el2.Attribute("id")));
            dailyQuestType.setName(el2.Attribute("typeName")); 
            // Plain int-to-enum cast, with no check that the number is a defined member.
            dailyQuestType.setType((DailyQuestType)(int.Parse(el2.Attribute("type"))));
            dailyQuestTypeList.Add(dailyQuestType);
        }
    }

    //read DailyQuest Config.xml
    private void LoadDailyQuestConfig()
    {
        // Each dailyQuest row stores both a bigType and a smallType. Random selection groups
        // quests by bigType only.
        ArrayList xmlArrary = LoadingConfig("Config/1225/DailyQuest_Config");
        dailyQuestList = new List<DailyQusetModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "dailyQuest")
            {
                Debug.Log("error tag == dailyQuest"); return;
            }
            DailyQusetModel dailyQuest = new DailyQusetModel();
            dailyQuest.setName(el2.Attribute("name")); 
            dailyQuest.setDesc(el2.Attribute("desc")); 
            dailyQuest.setIcon(el2.Attribute("icon")); 
            dailyQuest.setPrize(el2.Attribute("prize")); 
            dailyQuest.setBigType((DailyQuestType)(int.Parse(el2.Attribute("bigType")))); 
            dailyQuest.setSmallType((DailyQuestType)(int.Parse(el2.Attribute("smallType")))); 
            dailyQuest.setTotal(int.Parse(el2.Attribute("total"))); 
            dailyQuest.Id = int.Parse(el2.Attribute("id")); 
            dailyQuestList.Add(dailyQuest);
        }
    }

    //通过id获取DailyQuestModel
    public DailyQusetModel GetDailyQuestModelById(int id)
    {
        // First quest with the id in file order, or null after logging.
        if (dailyQuestList == null || dailyQuestList.Count == 0)
        {
            Debug.Log("All dailyQuestList data is null!!!"); return null;
        }

        for (int i = 0; i < dailyQuestList.Count; i++)
        {
            if (dailyQuestList[i].Id == id)
            {
                return dailyQuestList[i];
            }
        }
        Debug.Log("dailyQuestList can not find that id = " + id);
        return null;
    }


    /// <summary>
    /// 获得每日任务后三个类型的随机任务集合
    /// </summary>
    /// <returns></returns>
    public List<DailyQusetModel> GetRandomThreeTypeDailyQuestList()
    {
        List<DailyQusetModel> needTasks = new List<DailyQusetModel>(); //定义最终需要的任务池
        // Three distinct type rows are chosen first; then one quest is drawn for each, so the
        // result holds three quests in the order the types were picked.
        List<DailyQuestType> type = getRandomThreeType(3);
        for (int i = 0; i < type.Count; i++)
        {
            DailyQusetModel dailyQustModel = getDailyQuestModelByBigType(type[i]);
            needTasks.Add(dailyQustModel);
        }
        return needTasks;
    }

    /// <summary>
    /// 获得只有一个的任务列表
    /// </summary>
    /// <returns></returns>
    public List<DailyQusetModel> GetNormalThreeTypeDailyQuestList()
    {
        // Takes the first three rows of the quest file in file order, with no randomness.
        List<DailyQusetModel> needTasks = new List<DailyQusetModel>(); //定义最终需要的任务池
        for (int i = 0; i < 3; i++)
        {
            needTasks.Add(dailyQuestList[i]);
        }
        return needTasks;
    }


    //获取随机num个不重复的类型
    private List<DailyQuestType> getRandomThreeType(int randomNum)
    {
        // This local list hides the field of the same name, so the field is reached through this.
        // The local collects the chosen types, while randomRepeatList remembers which row indices
        // are already taken.
        List<DailyQuestType> dailyQuestTypeList = new List<DailyQuestType>();
        List<int> randomRepeatList = new List<int>();

        // The first draw cannot repeat anything, so it is added without a check.
        int rate = UnityEngine.Random.Range(0, this.dailyQuestTypeList.Count);
        randomRepeatList.Add(rate);
        dailyQuestTypeList.Add(this.dailyQuestTypeList[rate].getType());

        // Draw an index, discard it if it is already taken, and repeat until randomNum distinct
        // indices are held. With five type rows and randomNum 3, the draws 2, 4, 2, 0 keep 2, 4
        // and 0.
        while (randomRepeatList.Count < randomNum)
        {
            rate = UnityEngine.Random.Range(0, this.dailyQuestTypeList.Count);
            bool hasType = false;
            for (int i = 0; i < randomRepeatList.Count; i++)
            {
                if (randomRepeatList[i] == rate)
                {
                    hasType = true;
                    break;
                }
            }
            if (hasType)
            {
                continue;
            }
            else
            {
                randomRepeatList.Add(rate);
                dailyQuestTypeList.Add(this.dailyQuestTypeList[rate].getType());
            }
        }
        return dailyQuestTypeList;
    }

    //根据大类型获得任务
    private DailyQusetModel getDailyQuestModelByBigType(DailyQuestType bigType)
    {
        // Gathers every quest whose bigType matches, in file order.
        List<DailyQusetModel> lists = new List<DailyQusetModel>();
        for (int i = 0; i < dailyQuestList.Count; i++)
        {
            if (dailyQuestList[i].getBigType() == bigType)
            {
                lists.Add(dailyQuestList[i]);
            }
        }
        // Range's int maximum is exclusive, so each gathered quest is equally likely.
        return lists[UnityEngine.Random.Range(0, lists.Count)];
    }



    //load GreetingType Config.xml
    private void LoadGreetingTypeConfig()
    {
        // Each greetingType row passes its type and raw value string to the model together, along
        // with a prize string.
        ArrayList xmlArrary = LoadingConfig("Config/1225/GreetingType_Config");
        greetingTypeList = new List<GreetingTypeModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "greetingType")
            {
                Debug.Log("error tag == greetingType"); return;
            }
            GreetingTypeModel greetingType = new GreetingTypeModel();
            greetingType.setId(int.Parse(el2.Attribute("id")));
            greetingType.setTypeAndGreetingValueList(int.Parse(el2.Attribute("type")), el2.Attribute("value"));
            greetingType.setPrize(el2.Attribute("prize")); 
            greetingTypeList.Add(greetingType);
        }
    }

    /// <summary>
    /// 随机取出一条寒暄值
    /// </summary>
    /// <returns>对象包含3个寒暄值</returns>
    public List<GreetingValueModel> getRandomGreetingValueList()
    {
        if (greetingTypeList == null || greetingTypeList.Count == 0)
        {
            Debug.Log("All greetingTypeList data is null!!!"); return null;
        }
        // Picks one row uniformly and returns that row's greeting value list, not the row itself.
        int randomIndex = UnityEngine.Random.Range(0, greetingTypeList.Count);
        return greetingTypeList[randomIndex].getGreetingValueModelList();
    }

    //根据类型获得GreetingTypeModel对象
    public GreetingTypeModel GetGreetingTypeModelByType(int type)
    {
        // Matches on the type given to the model at load time; the first row with that type wins.
        if (greetingTypeList == null || greetingTypeList.Count == 0)
        {
            Debug.Log("All greetingTypeList data is null!!!"); return null;
        }

        for (int i = 0; i < greetingTypeList.Count; i++)
        {
            if (greetingTypeList[i].getType() == type)
            {
                return greetingTypeList[i];
            }
        }
        Debug.Log("can not find greetingTypeModel that type==" + type);
        return null;
    }


    //load GreetingText Config.xml
    private void LoadGreetingTextConfig()
    {
        // Each greetingText row has an id, a text and a name.
        ArrayList xmlArrary = LoadingConfig("Config/1225/GreetingText_Config");
        greetingTextList = new List<GreetingTextModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "greetingText")
            {
                Debug.Log("error tag == greetingText"); return;
            }
            GreetingTextModel greetingText = new GreetingTextModel();
            greetingText.setId(int.Parse(el2.Attribute("id")));
            greetingText.setText(el2.Attribute("text")); 
            greetingText.setName(el2.Attribute("name")); 
            greetingTextList.Add(greetingText);
        }
    }

    /// <summary>
    /// 通过id查找greetingTextModel
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public GreetingTextModel GetGreetingTextModelById(int id)
    {
        // First text with the id in file order, or null after logging.
        if (greetingTextList == null || greetingTextList.Count == 0)
        {
            Debug.Log("All greetingTextList data is null!!!"); return null;
        }

        for (int i = 0; i < greetingTextList.Count; i++)
        {
            if (greetingTextList[i].getId() == id)
            {
                return greetingTextList[i];
            }
        }
        Debug.Log("can not find GreetingTextModel that id==" + id);
        return null;
    }

    /// <summary>
    /// 获得寒暄text的集合
    /// </summary>
    /// <returns></returns>
    public List<GreetingTextModel> GetGreetingTextModelList()
    {
        // Only a null list gives null here. An empty list is returned as it is, and nothing is
        // logged, unlike the other list getters.
        if (greetingTextList != null)
        {
            return greetingTextList;
        }
        return null;
    }



    //load Collection Config.xml
    private void LoadCollectionConfig()
    {
        // Each collection row stores a description, an icon, a prize string and a target total.
        ArrayList xmlArrary = LoadingConfig("Config/1225/Collection_Config");
        collectionList = new List<CollectionModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "collection")
            {
                Debug.Log("error tag == collection"); return;
            }
            CollectionModel collection = new CollectionModel();
            collection.Id = int.Parse(el2.Attribute("id"));
            collection.setDesc(el2.Attribute("desc"));
            collection.setIcon(el2.Attribute("icon")); 
            collection.setPrize(el2.Attribute("prize"));
            collection.setTotal(int.Parse(el2.Attribute("total")));
            collectionList.Add(collection);
        }
    }

    //load TiaoZi Config.xml
    private void LoadTiaoZiConfig()
    {
        // Each tiaozi row has an id, a title and a number.
        ArrayList xmlArrary = LoadingConfig("Config/TiaoZi_Config");
        tiaoZiList = new List<TiaoZiModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tiaozi")
            {
                Debug.Log("error tag == tiaozi"); return;
            }
            TiaoZiModel tiaoZi = new TiaoZiModel();
            tiaoZi.Id = int.Parse(el2.Attribute("id"));
            tiaoZi.setTitle(el2.Attribute("title"));
            tiaoZi.setNum(int.Parse(el2.Attribute("num")));
            tiaoZiList.Add(tiaoZi);
        }
    }

    /// <summary>
    ///按照id查找跳子model对象
    /// </summary>
    /// <param name="id"></param>
    /// <returns>跳子model对象</returns>
    public TiaoZiModel GetTiaoZiByID(int id)
    {
        // First entry with the id in file order, or null after logging.
        if (tiaoZiList == null || tiaoZiList.Count == 0)
        {
            Debug.Log("All tiaoZi data is null!!!"); return null;
        }

        for (int i = 0; i < tiaoZiList.Count; i++)
        {
            if (tiaoZiList[i].Id == id)
            {
                return tiaoZiList[i];
            }
        }
        Debug.Log("tiaoZi can not find that id = " + id + "!!!!");
        return null;
    }

    /// <summary>
    /// 查找collection对象
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public CollectionModel GetCollectionModelById(int id)
    {
        // First collection with the id in file order, or null after logging.
        if (collectionList == null || collectionList.Count == 0)
        {
            Debug.Log("All collectionList data is null!!!"); return null;
        }

        for (int i = 0; i < collectionList.Count; i++)
        {
            if (collectionList[i].Id == id)
            {
                return collectionList[i];
            }
        }
        Debug.Log("can not find collectionList that id==" + id);
        return null;
    }

    /// <summary>
    /// 获得collection集合
    /// </summary>
    /// <returns></returns>
    public List<CollectionModel> GetCollectionModelList()
    {
        // Returns the shared collection list itself.
        if (collectionList == null || collectionList.Count == 0)
        {
            Debug.Log("All collectionList data is null!!!"); return null;
        }
        return collectionList;
    }


    //load obstructsIndex Config.xml
    private void LoadObstructsIndexConfig()
    {
        // Each obstructs_Index row links a scene id to a tileAndItem id; several rows may share a
        // scene.
        ArrayList xmlArrary = LoadingConfig("Config/1225/Obstructs_Index_Config");
        obstructsIndexList = new List<ObstructsIndexModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "obstructs_Index")
            {
                Debug.Log("error tag == obstructs_Index"); return;
            }
            ObstructsIndexModel obstructsIndex = new ObstructsIndexModel();
            obstructsIndex.setId(int.Parse(el2.Attribute("id")));
            obstructsIndex.setTileAndItemId(int.Parse(el2.Attribute("tileAndItemId")));
            obstructsIndex.setSceneId(int.Parse(el2.Attribute("sceneId")));

            obstructsIndexList.Add(obstructsIndex);
        }
    }

    /// <summary>
    /// 根据sceneId获得改变景深后的TileAndItem的id
    /// </summary>
    /// <param name="sceneId">场景的id</param>
    /// <returns>返回TileAndItem的id</returns>
    public int GetRandomTileAndItemId(int sceneId)
    {
        // Collects every entry for the scene in file order, then draws one with the fixed-seed
        // myRandom.
        List<ObstructsIndexModel> list = new List<ObstructsIndexModel>();
        for (int i = 0; i < obstructsIndexList.Count; i++)
        {
            if (obstructsIndexList[i].getSceneId() == sceneId)
            {
                list.Add(obstructsIndexList[i]);
            }
        }
        // Because the result is an int, a miss returns 0 rather than null; the log line is the
        // only other sign of it.
        if (list.Count <= 0)
        {
            Debug.Log("ObstructsIndex list is null where sceneId = " + sceneId);
            return 0;
        }
        // Next excludes its upper bound, so t runs from 56856 to 56856 + Count - 1, and
        // subtracting the same number gives an index from 0 to Count - 1. With three matches, t is
        // 56856, 56857 or 56858, giving index 0, 1 or 2.
        int t = myRandom.Next(56856, 56856 + list.Count);
        return list[t - 56856].getTileAndItemId();

    }

    //load obstructsIndex Config.xml
    private void LoadObstructsEasyIndexConfig()
    {
        // Same tag and fields as LoadObstructsIndexConfig, but read from a separate file into
        // obstructsIndexEasyList.
        ArrayList xmlArrary = LoadingConfig("Config/1225/Obstructs_Index_Easy_Config");
        obstructsIndexEasyList = new List<ObstructsIndexModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "obstructs_Index")
            {
                Debug.Log("error tag == obstructs_Index"); return;
            }
            ObstructsIndexModel obstructsIndex = new ObstructsIndexModel();
            obstructsIndex.setId(int.Parse(el2.Attribute("id")));
            obstructsIndex.setTileAndItemId(int.Parse(el2.Attribute("tileAndItemId")));
            obstructsIndex.setSceneId(int.Parse(el2.Attribute("sceneId")));

            obstructsIndexEasyList.Add(obstructsIndex);
        }
    }

    /// <summary>
    /// 根据sceneId获得改变景深(变身场景)后的TileAndItem的id
    /// </summary>
    /// <param name="sceneId">场景的id</param>
    /// <returns>返回TileAndItem的id</returns>
    public int GetRandomEasyTileAndItemId(int sceneId)
    {
        // Same method as GetRandomTileAndItemId, run over the easy list.
        List<ObstructsIndexModel> list = new List<ObstructsIndexModel>();
        for (int i = 0; i < obstructsIndexEasyList.Count; i++)
        {
            if (obstructsIndexEasyList[i].getSceneId() == sceneId)
            {
                list.Add(obstructsIndexEasyList[i]);
            }
        }
        if (list.Count <= 0)
        {
            Debug.Log("ObstructsIndex easy list is null where sceneId = " + sceneId);
            return 0;
        }
        // Next's upper bound is exclusive, so t - 10086 is an index from 0 to Count - 1. With two
        // matches, t is 10086 or 10087, giving index 0 or 1.
        int t = myRandom.Next(10086, 10086 + list.Count);
        return list[t - 10086].getTileAndItemId();
    }

    //load TileAndItem Config.xml
    private void LoadTileAndItemConfig()
    {
        // Each tileAndItem row stores an id, a nextId, a tileType and a raw itemTypeList string.
        ArrayList xmlArrary = LoadingConfig("Config/1225/TileAndItem_Config");
        tileAndItemList = new List<TileAndItemModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tileAndItem")
            {
                Debug.Log("error tag == tileAndItem"); return;
            }
            TileAndItemModel tileanditem = new TileAndItemModel();
            tileanditem.setId(int.Parse(el2.Attribute("id")));
            tileanditem.setNextId(int.Parse(el2.Attribute("nextId")));
            tileanditem.setTileType(int.Parse(el2.Attribute("tileType")));
            tileanditem.setItemTypeList(el2.Attribute("itemTypeList"));

            tileAndItemList.Add(tileanditem);
        }
    }

    /// <summary>
    /// 根据id获得tileAndItem
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public TileAndItemModel GetTileAndItemModelById(int id)
    {
        // First row with the id in file order, or null after logging.
        if (tileAndItemList == null || tileAndItemList.Count == 0)
        {
            Debug.Log("All tileAndItemList data is null!!!"); return null;
        }

        for (int i = 0; i < tileAndItemList.Count; i++)
        {
            if (tileAndItemList[i].getId() == id)
            {
                return tileAndItemList[i];
            }
        }
        Debug.Log("can not find tileAndItemList that id==" + id);
        return null;
    }

    /// <summary>
    /// 根据地格类型随机获得地格id
    /// </summary>
    /// <param name="tileType"></param>
    /// <returns></returns>
    public int GetRandomTileIdByTileType(int tileType)
    {
        if (tileList == null || tileList.Count == 0)
        {
            Debug.Log("All tile data is null!!!"); return 0;
        }
        // Filters on the plain int tileType of each tile, not on the TileTypeEnum field.
        List<TileModel> tileTypeList = new List<TileModel>();
        for (int i = 0; i < tileList.Count; i++)
        {
            if (tileList[i].getTileType() == tileType)
            {
                tileTypeList.Add(tileList[i]);
            }
        }
        if (tileTypeList.Count != 0)
        {
            // The tileType value serves as the lower bound and is subtracted back out. With
            // tileType 2 and three matching tiles, Next(2, 5) returns 2, 3 or 4, giving index 0, 1
            // or 2.
            int num = myRandom.Next(tileType, tileType + tileTypeList.Count);
            return tileTypeList[num - tileType].getId();
        }
        // An int result cannot be null, so 0 stands for "no tile of this type".
        Debug.Log("this type is null  where tileType = " + tileType);
        return 0;
    }




    /// <summary>
    /// 根据道具类型随机获得道具
    /// </summary>
    /// <param name="tileType"></param>
    /// <returns></returns>
    public ItemModel GetRandomItemByType(int tileType)
    {
        if (itemList == null || itemList.Count == 0)
        {
            Debug.Log("All tile data is null!!!"); return null;
        }
        List<ItemModel> itemTypeList = new List<ItemModel>();
        for (int i = 0; i < itemList.Count; i++)
        {

            // The argument is compared with each item's itemType number.
            if (itemList[i].getItemType() == tileType)
            {
                itemTypeList.Add(itemList[i]);
            }
        }
        if (itemTypeList.Count <= 0)
        {
            Debug.Log("itemType.count==0,that itemType=" + tileType);
            return null;
        }
        // Same offset trick as GetRandomTileIdByTileType. With type 4 and two matches, Next(4, 6)
        // returns 4 or 5, giving index 0 or 1.
        int num = myRandom.Next(tileType, tileType + itemTypeList.Count);
        return itemTypeList[num - tileType];

    }

    //read clothes config
    private void LoadClothesConfig()
    {
        // Each clothe row fills one ClothesModel. The numeric attributes, including
        // specialSkillId, which is passed to setAddHp, must parse as whole numbers.
        ArrayList xmlArrary = LoadingConfig("Config/1225/Clothes_Config"); 
        clothesList = new List<ClothesModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "clothe")
            {
                Debug.Log("error tag == clothe"); return;
            }
            ClothesModel clothe = new ClothesModel();
            clothe.Id = int.Parse(el2.Attribute("id"));
            clothe.setClotheOwner(int.Parse(el2.Attribute("ownerId")));
            clothe.setClothesName(el2.Attribute("name")); 
            clothe.setAssetPass(el2.Attribute("assetPass")); 
            clothe.setIocn(el2.Attribute("icon")); 
            clothe.setBigIocn(el2.Attribute("bigIcon")); 
            clothe.setUnlockCost(el2.Attribute("unlockCost")); //设定解锁价格
            clothe.setShowName(el2.Attribute("showName")); 
            clothe.setAddHp(int.Parse(el2.Attribute("specialSkillId"))); 
            clothe.setIsMoRen(int.Parse(el2.Attribute("isMoRenClothes"))); 
            clothe.setUnlockPriceDesc(el2.Attribute("showPrice"));
            clothe.setUnLockSMSId(int.Parse(el2.Attribute("unlockSMSId")));
            clothe.setCollectionUnlockNum(int.Parse(el2.Attribute("collectionUnlockNum")));
            clothe.setCustomId(int.Parse(el2.Attribute("customId")));
            clothe.setClothesDesc(el2.Attribute("clothesDesc"));
            clothe.setHeroDesc(el2.Attribute("heroDesc"));
            clothesList.Add(clothe);
        }
    }

    /// <summary>
    /// 根据id获取衣服
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public ClothesModel GetClothesModelById(int id)
    {
        // First clothes entry with the id in file order, or null after logging.
        if (clothesList == null || clothesList.Count == 0)
        {
            Debug.Log("All clothesList data is null!!!"); return null;
        }

        for (int i = 0; i < clothesList.Count; i++)
        {
            if (clothesList[i].Id == id)
            {
                return clothesList[i];
            }
        }
        Debug.Log("can not find clothesList that id==" + id);
        return null;
    }

    public List<ClothesModel> GetClothesList()
    {
        // Returns the shared clothes list itself; an empty table is reported as null.
        if (clothesList == null || clothesList.Count == 0)
        {
            Debug.Log("All clothesList data is null!!!"); return null;
        }
        return clothesList;
    }

    //read giftCode config.xml
    private void LoadGiftCodeConfig()
    {
        // Each giftCode row maps a code string to an item or clothes id and an itemType.
        ArrayList xmlArrary = LoadingConfig("Config/1225/GiftCode_Config");
        giftCodeList = new List<GiftCodeModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "giftCode")
            {
                Debug.Log("error tag == giftCode"); return;
            }
            GiftCodeModel giftCodeModel = new GiftCodeModel();
            giftCodeModel.setId(int.Parse(el2.Attribute("id")));
            giftCodeModel.setName(el2.Attribute("name")); 
            giftCodeModel.setCode(el2.Attribute("code"));
            giftCodeModel.setItemOrClothesId(int.Parse(el2.Attribute("itemId")));
            giftCodeModel.setItemType(int.Parse(el2.Attribute("itemType")));
            giftCodeList.Add(giftCodeModel);
        }
    }

    /// <summary>
    /// 根据激活码找激活码的对象
    /// </summary>
    /// <param name="code">激活码</param>
    /// <returns>返回激活码对象 == null 表示激活码错误</returns>
    public GiftCodeModel GetGiftCodeByCode(string code)
    {
        if (giftCodeList == null || giftCodeList.Count == 0)
        {
            Debug.Log("All giftCodeList data is null!!!"); return null;
        }

        for (int i = 0; i < giftCodeList.Count; i++)
        {
            // Compared with Equals against the stored code, with no trimming applied here. The
            // first matching row wins.
            if (giftCodeList[i].getCode().Equals(code))
            {
                return giftCodeList[i];
            }
        }
        Debug.Log("can not find giftCodeList that code==" + code);
        return null;
    }


    //load riskLevelsIndex Config.xml
    private void LoadRiskLevelsIndex()
    {
        // Each riskLevelsIndex row has a name and a raw riskLevelIds string that the model
        // interprets.
        ArrayList xmlArrary = LoadingConfig("Config/150/RiskLevelsIndex_Config");
        riskLevelIndexList = new List<RiskLevelsIndexModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "riskLevelsIndex")
            {
                Debug.Log("error tag == riskLevelsIndex"); return;
            }
            RiskLevelsIndexModel riskLevelIndex = new RiskLevelsIndexModel();
            riskLevelIndex.setId(int.Parse(el2.Attribute("id"))); 
            riskLevelIndex.setRiskLevelName(el2.Attribute("name")); 
            riskLevelIndex.setRiskLevelIdList(el2.Attribute("riskLevelIds")); 
            riskLevelIndexList.Add(riskLevelIndex);
        }
    }
    /// <summary>
    /// 获得危险值的索引列表
    /// </summary>
    /// <returns></returns>
    public List<RiskLevelsIndexModel> GetRiskLevelsIndexModelList()
    {
        // Returns the shared index list itself; an empty table is reported as null.
        if (riskLevelIndexList == null || riskLevelIndexList.Count == 0)
        {
            Debug.Log("All riskLevelIndexList data is null!!!"); return null;
        }
        return riskLevelIndexList;
    }

    /// <summary>
    /// 根据id获取危险值的索引
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public RiskLevelsIndexModel GetRiskLevelIndexModelById(int id)
    {
        // First index row with the id in file order, or null after logging.
        if (riskLevelIndexList == null || riskLevelIndexList.Count == 0)
        {
            Debug.Log("All giftCodeList data is null!!!"); return null;
        }

        for (int i = 0; i < riskLevelIndexList.Count; i++)
        {
            if (riskLevelIndexList[i].getId() == id)
            {
                return riskLevelIndexList[i];
            }
        }
        Debug.Log("can not find riskLevelIndexModel that id==" + id);
        return null;
    }


    //load riskLevels Config.xml
    private void LoadRiskLevels()
    {
        // Each riskLevel row holds three star thresholds, links to a tileAndItem id, a boss id and
        // a next level id, plus descriptive strings.
        ArrayList xmlArrary = LoadingConfig("Config/150/RiskLevels_Config");
        riskLevelModelList = new List<RiskLevelModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "riskLevel")
            {
                Debug.Log("error tag == riskLevel"); return;
            }
            RiskLevelModel riskLevelModel = new RiskLevelModel();
            riskLevelModel.Id = int.Parse(el2.Attribute("id")); 
            riskLevelModel.setRiskLevelName(el2.Attribute("riskLevelName"));
            riskLevelModel.setNextId(int.Parse(el2.Attribute("nextId")));
            riskLevelModel.setRiskLevelType(int.Parse(el2.Attribute("riskLevelType")));
            riskLevelModel.setStar_One(int.Parse(el2.Attribute("star_One")));
            riskLevelModel.setStar_Two(int.Parse(el2.Attribute("star_Two")));
            riskLevelModel.setStar_Three(int.Parse(el2.Attribute("star_Three")));
            riskLevelModel.setTileAndItemId(int.Parse(el2.Attribute("tileAndItemId")));
            riskLevelModel.setBossId(int.Parse(el2.Attribute("bossId")));
            riskLevelModel.setBeginStr(el2.Attribute("riskLevelDescBegin"));
            riskLevelModel.setEndStr(el2.Attribute("riskLevelDescEnd"));
            riskLevelModel.setPrize(el2.Attribute("prize")); 
            if (i == 0) //如果是第一关则解锁
            {
                // Unlocking goes by position, not id: only the first child element in the file
                // gets IsUnlock set to 1 here, and the other rows keep the model's own default.
                riskLevelModel.IsUnlock = 1;
            }
            riskLevelModelList.Add(riskLevelModel);
        }
    }
    /// <summary>
    /// 获得危险值活动的所有列表list
    /// </summary>
    /// <returns></returns>
    public List<RiskLevelModel> GetRiskLevelModelList()
    {
        // Returns the shared risk level list itself, so an IsUnlock change made by a caller is
        // visible to every later lookup.
        if (riskLevelModelList == null || riskLevelModelList.Count == 0)
        {
            Debug.Log("All riskLevelModelList data is null!!!"); return null;
        }
        return riskLevelModelList;
    }

    /// <summary>
    /// 根据id获得危险值活动的对象
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public RiskLevelModel GetRiskLevelModelById(int id)
    {
        // First risk level with the id in file order, or null after logging.
        if (riskLevelModelList == null || riskLevelModelList.Count == 0)
        {
            Debug.Log("All giftCodeList data is null!!!"); return null;
        }

        for (int i = 0; i < riskLevelModelList.Count; i++)
        {
            if (riskLevelModelList[i].Id == id)
            {
                return riskLevelModelList[i];
            }
        }
        Debug.Log("can not find riskLevelModel that id==" + id);
        return null;
    }

    //load RiskLevelTileAndItemConfig
    private void LoadRiskLevelTileAndItemConfig()
    {
        // Same tileAndItem tag as LoadTileAndItemConfig, read from a separate file into
        // riskLevelTileAndItemList.
        ArrayList xmlArrary = LoadingConfig("Config/150/RiskLevels_TileAndItem_Config");
        riskLevelTileAndItemList = new List<TileAndItemModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tileAndItem")
            {
                Debug.Log("error tag == tileAndItem"); return;
            }
            TileAndItemModel tileanditem = new TileAndItemModel();
            tileanditem.setId(int.Parse(el2.Attribute("id")));
            tileanditem.setNextId(int.Parse(el2.Attribute("nextId")));
            tileanditem.setTileType(int.Parse(el2.Attribute("tileType")));
            tileanditem.setItemTypeList(el2.Attribute("itemTypeList"));
            // The two extra fields, sceneId and speed, are what set these rows apart from the
            // plain tileAndItem table.
            tileanditem.setSceneId(int.Parse(el2.Attribute("sceneId"))); 
            tileanditem.setSpeed(int.Parse(el2.Attribute("speed"))); 
            riskLevelTileAndItemList.Add(tileanditem);
        }
    }

    /// <summary>
    /// 根据id获得RiskLevelTileAndItem
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public TileAndItemModel GetRiskLevelTileAndItemModelById(int id)
    {
        // First row with the id in file order, or null after logging.
        if (riskLevelTileAndItemList == null || riskLevelTileAndItemList.Count == 0)
        {
            Debug.Log("All riskLevelTileAndItemList data is null!!!"); return null;
        }

        for (int i = 0; i < riskLevelTileAndItemList.Count; i++)
        {
            if (riskLevelTileAndItemList[i].getId() == id)
            {
                return riskLevelTileAndItemList[i];
            }
        }
        Debug.Log("can not find riskLevelTileAndItemList that id==" + id);
        return null;
    }





    //load transformItem Config.xml
    private void LoadTransformItem()
    {
        // Each tranformItem row has an id, a raw itemsId string and an int first flag.
        ArrayList xmlArrary = LoadingConfig("Config/150/TransformSceneItem_Config");
        transformItemList = new List<TransfromItemModel>();
        for (int i = 0; i < xmlArrary.Count; i++)
        {
            SecurityElement el2 = (SecurityElement)xmlArrary[i];
            if (el2.Tag != "tranformItem")
            {
                Debug.Log("error tag == tranformItem"); return;
            }
            TransfromItemModel transformItem = new TransfromItemModel();
            transformItem.setId(int.Parse(el2.Attribute("id")));
            transformItem.setItemTypeList(el2.Attribute("itemsId"));
            transformItem.setIsFirst(int.Parse(el2.Attribute("first")));
            transformItemList.Add(transformItem);
        }
    }

    /// <summary>
    /// 根据id获得TransFromItem
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public TransfromItemModel GetTransfromItemModelById(int id)
    {
        // First entry with the id in file order, or null after logging.
        if (transformItemList == null || transformItemList.Count == 0)
        {
            Debug.Log("All transformItemList data is null!!!"); return null;
        }

        for (int i = 0; i < transformItemList.Count; i++)
        {
            if (transformItemList[i].getId() == id)
            {
                return transformItemList[i];
            }
        }
        Debug.Log("can not find transformItemList that id==" + id);
        return null;
    }

    /// <summary>
    /// 根据isFirst随机一个变身场景的food
    /// </summary>
    /// <param name="isFirst"></param>
    /// <returns></returns>
    public TransfromItemModel GetRandomTransfromItemModelByType(int isFirst)
    {
        if (transformItemList == null || transformItemList.Count == 0)
        {
            Debug.Log("All transformItemList data is null!!!"); return null;
        }

        // Keeps the entries whose first flag equals isFirst, in file order.
        List<TransfromItemModel> list = new List<TransfromItemModel>();
        for (int i = 0; i < transformItemList.Count; i++)
        {
            if (transformItemList[i].getIsFirst() == isFirst)
            {
                list.Add(transformItemList[i]);
            }
        }
        // Next excludes its upper bound, so num - 587854 runs from 0 to Count - 1. With four
        // matches, num is 587854 to 587857, giving index 0 to 3. The draw comes from the
        // fixed-seed myRandom.
        int num = myRandom.Next(587854, 587854 + list.Count);
        return list[num - 587854];
    }

}
