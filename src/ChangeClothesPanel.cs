/*
 * Drives the clothes panel for the hero whose id is in PlayerSession.selectHeroId, reading the
 * player's own state from PlayerSession and the static definitions from ConfigContext.
 * OnShowHeroInfo sets up the panel for the hero's worn clothes: it sets the buttons and cost text,
 * fills the labels and stars, then rebuilds the clothes icons one per frame in a coroutine. Each
 * icon's SetSelectBG is subscribed to myCloseSelectBg, so DoCloseSelectBG can clear every
 * highlight before one icon highlights itself. SelectClothes refreshes the text for one clicked
 * clothes. The unlock button runs DoUnlockClothes, which opens the upgrade popup, a gift pack or a
 * purchase.
 */
using UnityEngine;
using System.Collections;

public class ChangeClothesPanel : MonoBehaviour
{

    public GameObject n115_unlockButton;
    public GameObject canNotUnlockButton;
    public UILabel n115_unlockLabel;
    public UILabel heroNameLabel;
    public GameObject unlockCondition;
    public UILabel heroDescLabel;
    public UILabel clothesDescLabel;
    public Transform panelParent;
    public Vector3[] iconLocalPosition;
    public GameObject clothesPrefab;
    public GameObject moRenPrefab;
    /// <summary>
    /// Singleton set in Awake; GetInstance returns null until this panel has awoken.
    /// </summary>
    private static ChangeClothesPanel instance = null;
    /// <summary>
    /// Written by ClothesIconUI on each click on a clothes the hero is not wearing, even while a
    /// change is still running.
    /// </summary>
    public int nowChangeClothesId;
    public UILabel unclockCondictionLabel;
    
    public delegate void CloseSelectBg(bool flag);
    /// <summary>
    /// Holds one SetSelectBG handler per icon built by UpdateModel; UpdateClothes clears it before
    /// each rebuild.
    /// </summary>
    public event CloseSelectBg myCloseSelectBg;
    
    public delegate void UnlockClothesDelegate();
    /// <summary>
    /// Callback passed to SelectClothes; DoUnlockOrUpgradeHandler invokes it when it is set.
    /// </summary>
    private UnlockClothesDelegate myUnlockClothes;
    public System.Collections.Generic.List<GameObject> levelStar = new System.Collections.Generic.List<GameObject>();
    int nowClothesId;
    
    public GameObject unclockIcon;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // The unlock button acts on the hero's worn clothes through DoUnlockClothes, not on the
        // clothes last passed to SelectClothes.
        UIEventListener.Get(n115_unlockButton).onClick += N115_UnlockClothesHandler;
    }
	
    public static ChangeClothesPanel GetInstance()
    {
        return instance;
    }

    public void OnShowHeroInfo()
    {
        unclockCondictionLabel.text = string.Empty;
        unlockCondition.SetActive(true);
        // The panel reads the worn clothes (NowSelectClothesId) of the selected hero, from the
        // player session and from config.
        int heroId = PlayerSession.getInstance().selectHeroId;
        HeroModel dbHero = ConfigContext.GetInstance().GetHeroByID(heroId);
        HeroModel pHeroModel = PlayerSession.getInstance().GetHeroModelById(heroId);
        ClothesModel clothesModel = PlayerSession.getInstance().GetClothesModelById(pHeroModel.NowSelectClothesId);
        ClothesModel configClothes = ConfigContext.GetInstance().GetClothesModelById(pHeroModel.NowSelectClothesId);
        // Owned clothes (IsUnLock == 1) hide the lock UI and turn the button into an upgrade
        // button: "满级" when the hero's level and all four skill levels are at their caps,
        // otherwise "升级".
        if (clothesModel.IsUnLock == 1)
        {
            unclockIcon.SetActive(false);
            unlockCondition.gameObject.SetActive(false);
            canNotUnlockButton.SetActive(false);
            n115_unlockButton.SetActive(true);
            if (CheckIsFullHeroLevelAndSkillLv(pHeroModel))
            {
                n115_unlockLabel.text = "满    级";
            }
            else
            {
                n115_unlockLabel.text = "升    级";
            }
        }
        else
        {
            unlockCondition.gameObject.SetActive(true);
            unclockIcon.SetActive(true);
            // For clothes whose config getIsMoRen is nonzero, the cost is shown only if the hero
            // is unlocked; otherwise the text asks the player to unlock the hero first and names
            // it.
            if (configClothes.getIsMoRen() != 0)
            {
                if (pHeroModel.IsUnLock == 1)
                {
                    canNotUnlockButton.SetActive(false);
                    n115_unlockButton.SetActive(true);
                    ShowPrice(configClothes);
                }
                else
                {
                    canNotUnlockButton.SetActive(false);
                    n115_unlockButton.SetActive(true);
                    unclockCondictionLabel.text = "请先解锁 " + dbHero.getShowName();
                }
            }
            else
            {
                canNotUnlockButton.SetActive(false);
                n115_unlockButton.SetActive(true);
                ShowPrice(configClothes);
            }
            // Every locked branch ends with the button reading "解锁".
            n115_unlockLabel.text = "解    锁";
        }
        N115_ShowHeroInfo(dbHero, pHeroModel, configClothes);
    }

    public void N115_ShowHeroInfo(HeroModel cModel, HeroModel pModel, ClothesModel configClothesModel)
    {
        // Text comes from the clothes config, so the name label shows the clothes' display name.
        heroNameLabel.text = configClothesModel.getShowName();
        heroDescLabel.text = configClothesModel.getHeroDesc();
        clothesDescLabel.text = configClothesModel.getClothesDesc();
        // Stars are cleared first, then the first Level stars are lit for an unlocked hero; with
        // Level 3, stars 0 to 2 are lit. Star 0 is lit in every case, even for a locked hero.
        for (int i = 0; i < levelStar.Count; i++)
        {
            levelStar[i].SetActive(false);
        }
        if (pModel.IsUnLock != 0)
        {
            for (int i = 0; i < pModel.Level; i++)
            {
                levelStar[i].SetActive(true);
            }
        }
        levelStar[0].SetActive(true);
        // Goes through the singleton, which rebuilds the icon row for the current hero.
        GetInstance().UpdateClothes();
    }

    private bool CheckIsFullHeroLevelAndSkillLv(HeroModel model)
    {
        // Counts as full only when the level equals FullLv and all four skill levels equal
        // SkillFullLv; any lower level gives false.
        if (model.Level == PlayerSession.getInstance().FullLv
            && model.MagentLv == PlayerSession.getInstance().SkillFullLv
            && model.ShieldLv == PlayerSession.getInstance().SkillFullLv
            && model.PaperAirPlaneLv == PlayerSession.getInstance().SkillFullLv
            && model.ScoreAdditionLv == PlayerSession.getInstance().SkillFullLv)
        {
            return true;
        }
        return false;
    }

    public void DoCloseSelectBG()
    {
        // Invoking an event field with no subscribers throws, so this relies on UpdateModel having
        // added at least one icon.
        myCloseSelectBg(false);
    }

    public void UpdateClothes()
    {
        // Drops the handlers of the icons destroyed on the next line, so DoCloseSelectBG only
        // reaches icons that are rebuilt below.
        myCloseSelectBg = null;
        GameObjectUtil.DestroyChildren(panelParent);
        // Stopping by name a rebuild that is still running keeps two coroutines from adding icons
        // to panelParent at the same time; the string form is needed so the stop can match the
        // start.
        StopCoroutine("UpdateModel");
        StartCoroutine("UpdateModel");
    }

    private IEnumerator UpdateModel()
    {
        // Building starts one frame after the old children were cleared.
        yield return null;
        HeroModel cHeroModel = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
        HeroModel pHeroModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
        // One icon per clothes id of the hero's config, in list order; iconLocalPosition needs at
        // least as many entries as this list.
        System.Collections.Generic.List<int> heroClothesIdList = cHeroModel.getClothesList();
        for (int i = 0; i < heroClothesIdList.Count; i++)
        {
            GameObject go = CreatePrefab(clothesPrefab);
            if (go != null)
            {
                go.transform.parent = panelParent;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = iconLocalPosition[i];
                go.SetActive(true);
                ClothesModel clothes = PlayerSession.getInstance().GetClothesModelById(heroClothesIdList[i]);
                go.GetComponent<ClothesIconUI>().UpdateUI(heroClothesIdList[i]);
                // Locked clothes (IsUnLock == 0) get the effect object turned on; owned ones have
                // it off.
                if (clothes.IsUnLock == 0)
                {
                    go.GetComponent<ClothesIconUI>().ChangeTeXiao(true);
                }
                else
                {
                    go.GetComponent<ClothesIconUI>().ChangeTeXiao(false);
                }
                // Only the clothes the hero is wearing starts out highlighted.
                if (pHeroModel.NowSelectClothesId == clothes.Id)
                {
                    go.GetComponent<ClothesIconUI>().SetSelectBG(true);
                }
                else
                {
                    go.GetComponent<ClothesIconUI>().SetSelectBG(false);
                }
                myCloseSelectBg += go.GetComponent<ClothesIconUI>().SetSelectBG;
                // Adds one icon per frame, so the row fills in over several frames.
                yield return null;
            }
        }
        yield return null;
    }

    private GameObject CreatePrefab(GameObject prefab)
    {
        GameObject go = Instantiate(prefab) as GameObject;
        return go;
    }

    /// <summary>
    /// Updates the labels, lock UI and button for clothesId without touching the stars or the icon
    /// row. ClothesIconUI calls it with a null callback once a change finishes.
    /// </summary>
    public void SelectClothes(int clothesId, UnlockClothesDelegate fuction)
    {
        unclockCondictionLabel.text = string.Empty;
        myUnlockClothes = fuction;
        nowClothesId = clothesId;
        HeroModel pHeroModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
        ClothesModel clothesModel = PlayerSession.getInstance().GetClothesModelById(clothesId);
        ClothesModel configClothesModel = ConfigContext.GetInstance().GetClothesModelById(clothesId);
        heroNameLabel.text = configClothesModel.getShowName();
        heroDescLabel.text = configClothesModel.getHeroDesc();
        clothesDescLabel.text = configClothesModel.getClothesDesc();
        if (clothesModel.IsUnLock == 1)
        {
            unclockIcon.SetActive(false);
            unlockCondition.gameObject.SetActive(false);
            canNotUnlockButton.SetActive(false);
            n115_unlockButton.SetActive(true);
            if (CheckIsFullHeroLevelAndSkillLv(pHeroModel))
            {
                n115_unlockLabel.text = "满    级";
            }
            else
            {
                n115_unlockLabel.text = "升    级";
            }
        }
        else
        {
            unclockIcon.SetActive(true);
            unlockCondition.gameObject.SetActive(true);
            HeroModel cHeroModel = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
            // Same rule as in OnShowHeroInfo: getIsMoRen clothes need the hero unlocked before a
            // cost is shown.
            if (configClothesModel.getIsMoRen() != 0)
            {
                if (pHeroModel.IsUnLock == 1)
                {
                    canNotUnlockButton.SetActive(false);
                    n115_unlockButton.SetActive(true);
                    ShowPrice(configClothesModel);
                }
                else
                {
                    canNotUnlockButton.SetActive(false);
                    n115_unlockButton.SetActive(true);
                    unclockCondictionLabel.text = "请先解锁 " + cHeroModel.getShowName();
                }
            }
            else
            {
                canNotUnlockButton.SetActive(false);
                n115_unlockButton.SetActive(true);
                ShowPrice(configClothesModel);
            }
            n115_unlockLabel.text = "解    锁";
        }
    }

    /// <summary>
    /// Builds the "解锁消耗：" text. When the cost table is non-empty and getUnLockSMSId is not 2, gold
    /// or diamond entries add the price description. The first other item entry adds its icon plus
    /// owned/required and ends the loop: owning 2 of a required 5 gives "2/5". A nonzero
    /// getUnLockSMSId then appends the price description again.
    /// </summary>
    private void ShowPrice(ClothesModel configClothes)
    {
        string str = string.Empty;
        System.Collections.Generic.Dictionary<int, int> unlockCostDic = configClothes.getUnlockCostDic();
        if (unlockCostDic != null && unlockCostDic.Count != 0)
        {
            if (configClothes.getUnLockSMSId() != 2)
            {
                foreach (var item in unlockCostDic)
                {
                    if (item.Key == PlayerSession.getInstance().GoldCoinItemId || item.Key == PlayerSession.getInstance().DiamondItemId)
                    {
                        str += configClothes.getUnlockPriceDesc();
                        Debug.Log("1111--" + str);
                    }
                    else
                    {
                        ItemModel configItemModel = ConfigContext.GetInstance().GetItemById(item.Key);
                        ItemModel pplayItemModel = PlayerSession.getInstance().GetItemModelById(item.Key);
                        str += configItemModel.getIcon();
                        str += pplayItemModel.getCount().ToString() + "/";
                        str += item.Value.ToString();
                        break;
                    }
                }
            }
        }
        if (configClothes.getUnLockSMSId() != 0)
        {
            str += configClothes.getUnlockPriceDesc();
        }
        unclockCondictionLabel.text = "解锁消耗：" + str;
    }

    /// <summary>
    /// Plays the click sound, then runs the callback stored by SelectClothes, if there is one.
    /// </summary>
    private void DoUnlockOrUpgradeHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (myUnlockClothes != null)
        {
            myUnlockClothes();
        }
    }

    public void N115_UnlockClothesHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        DoUnlockClothes();
    }


    /// <summary>
    /// Acts on the hero's worn clothes. Owned clothes open the upgrade popup, first marking the
    /// activity guide finished if it was not yet.
    /// </summary>
    private void DoUnlockClothes()
    {
        HeroModel pHeroModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
        ClothesModel clothesModel = PlayerSession.getInstance().GetClothesModelById(pHeroModel.NowSelectClothesId);
        ClothesModel configClothesModel = ConfigContext.GetInstance().GetClothesModelById(pHeroModel.NowSelectClothesId);
        if (clothesModel.IsUnLock == 1)
        {
            if (PlayerSession.getInstance().PlayerInfo.IsFinishActivityGuide == 0)
            {
                PlayerSession.getInstance().SaveFinishActivityGuide();
                MainMenuGuide.GetInstance().ResetActivity();
            }
            PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.Update);
        }
        else if (configClothesModel.getIsMoRen() != 0)
        {
            // The clothes to buy is the worn one for an unlocked hero, otherwise the id returned
            // by getIsMoRen; if that is 95003 (myyMoRenClothesId) the big gift pack opens instead
            // of a purchase.
            int needClothId = 0;
            if (pHeroModel.IsUnLock == 1)
            {
                needClothId = pHeroModel.NowSelectClothesId;
            }
            else
            {
                needClothId = configClothesModel.getIsMoRen();
            }
            if (needClothId == MyParameter.myyMoRenClothesId)
            {
                PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.MYYDaLiBao);
            }
            else if (needClothId == MyParameter.xyyCunJieClothesId)
            {
                //村姐衣服
                PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.XYYNewYearClothes);
            }
            else
            {
                // Passes this method as the callback BuyAndRechargeUtil runs after a successful
                // purchase, so the unlock flow runs again.
                BuyAndRechargeUtil.UnlockClothes(needClothId, null, new BuyAndRechargeUtil.DoSMSSuccessOnceAgainPopFuc(DoUnlockClothes));
            }
        }
        else
        {
            if (pHeroModel.NowSelectClothesId == MyParameter.myyMoRenClothesId)
            {
                PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.MYYDaLiBao);
            }
            else if (pHeroModel.NowSelectClothesId == MyParameter.xyyCunJieClothesId)
            {
                //村姐衣服
                PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.XYYNewYearClothes);
            }
            else
            {
                BuyAndRechargeUtil.UnlockClothes(pHeroModel.NowSelectClothesId, null, new BuyAndRechargeUtil.DoSMSSuccessOnceAgainPopFuc(DoUnlockClothes));
            }
        }
    }
}
