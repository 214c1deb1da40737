/*
 * Shows the selected hero's current level next to the following level and lets the player pay to
 * raise it. OnEnable calls OnShowHeroLevelInfo, which reads PlayerSession.selectHeroId into
 * nowHeroId, rebuilds the 3D model and labels, and passes the level data to UpdateUpgrageInfo to
 * draw stars, hearts, the bonus label and the cost. LevelUp relies on nowHeroId from that refresh.
 * After a successful purchase it writes the new level and HP back to the session model, saves them
 * and calls OnShowHeroLevelInfo again. Start shows the guide gesture while the upgrade-guide flag
 * is 0, and the first successful upgrade saves that flag and hides the gesture.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class NewUpgradePanel : MonoBehaviour
{

    /// <summary>
    /// Parent for the instantiated character; its earlier children are destroyed on every refresh,
    /// so it holds one model at a time.
    /// </summary>
    public Transform heromodel;
    /// <summary>
    /// Used only as a template: its local position, rotation and scale are copied onto each new
    /// character model.
    /// </summary>
    public Transform bestviewformodel;
    public UILabel heroNameLabel;
    public UISprite heroIcon;
    public UILabel tianFuSkill;
    public UILabel specialSkill;

    /// <summary>
    /// The old* widgets draw the current level; the new* widgets below draw the next level.
    /// </summary>
    public GameObject oldLvGameObject;
    public UISprite[] oldStarSprites;
    public UILabel oldHpLabel;
    public UISprite[] oldHpSprites;
    public UILabel oldStarAdditionLabel;

    public GameObject newLvGameObject;
    public UISprite[] newStarSprites;
    public UILabel newHpLabel;
    public UISprite[] newHpSprites;
    public UILabel newStarAdditionLabel;

    public UISprite levelUpCostIcon;
    public UILabel levelUpCostNum;

    public Transform levelUpButton;
    public Transform fullLevelButton;
    public GameObject haveFullLvGameObject;
	/// <summary>
	/// Set on every OnShowHeroLevelInfo call and read by LevelUp, so the level-up acts on the hero
	/// last shown.
	/// </summary>
	private int nowHeroId;

    /// <summary>
    /// Sprite names written into the star and heart sprites: starName for filled stars, kongXinStar
    /// for the rest, and shiXinHp, kongXinHp or banXinHp for each heart slot.
    /// </summary>
    public string starName = "N115_LevelStar";
    public string kongXinStar = "N115_LevelStarBottom";
    public string shiXinHp = "HeartFull";
    public string kongXinHp = "HeartNull";
    public string banXinHp = "HeartHarf";

    public GameObject mask_TransParentsForSetting;
    public GameObject gesture;

    public UISprite levelButtonSprite;
    public UILabel levelButtonLabel;

    void Start()
    {
        // Start runs once per component, so each handler is subscribed only once even though the
        // panel may be enabled many times.
        UIEventListener.Get(levelUpButton.gameObject).onClick += LevelUpHandler;
        UIEventListener.Get(fullLevelButton.gameObject).onClick += FullLevelHandler;
		// The guide gesture is shown only while the player has not finished the upgrade guide;
		// LevelUp saves the flag after the first successful upgrade.
		if(PlayerSession.getInstance().PlayerInfo.IsFinishNonCompulsoryUpgradeGuide == 0){
			
			Guide();
		}
    }
    void OnEnable()
    {
        // Refreshes on every enable so the panel follows any change to PlayerSession.selectHeroId
        // made while it was hidden.
        OnShowHeroLevelInfo();
    }

    void Guide()
    {
        gesture.SetActive(true);
    }

    void ResetGuide()
    {
        gesture.SetActive(false);
    }

	void OnShowHeroLevelInfo(){
		
		nowHeroId = PlayerSession.getInstance().selectHeroId;
		// model comes from the static config and supplies the passive skill list; configModel,
		// despite its name, comes from the player session and supplies the level and selected
		// clothes.
		HeroModel model = ConfigContext.GetInstance().GetHeroByID(nowHeroId);
        HeroModel configModel = PlayerSession.getInstance().GetHeroModelById(nowHeroId);
		// The selected clothes decide the shown name, icon, 3D prefab and the extra-heart flag.
		ClothesModel clothesModel = ConfigContext.GetInstance().GetClothesModelById(configModel.NowSelectClothesId);
		
		if (heroNameLabel != null)
		{
			heroNameLabel.text = clothesModel.getShowName();
		}
		
		if (heroIcon != null)
		{
			heroIcon.spriteName = clothesModel.getBigIcon();
		}
		
		GameObject characterPrefab = GameAssetPool.GetInstance().GetPrefab(clothesModel.getClothesName(), clothesModel.getAssetPass());
		// Clearing old children first keeps repeated refreshes from stacking models.
		GameObjectUtil.DestroyChildren(heromodel);
		Transform mainMenuCharacter = GameObjectUtil.InstantiateObject(characterPrefab.transform);
		mainMenuCharacter.transform.parent = heromodel;
		// The model stays inactive while its layer and transform are set, then is reactivated once
		// it matches heromodel's layer and bestviewformodel's placement.
		mainMenuCharacter.gameObject.SetActive(false);
		int layer = heromodel.gameObject.layer;
		mainMenuCharacter.gameObject.layer = layer;
		mainMenuCharacter.transform.localPosition = bestviewformodel.localPosition;
		mainMenuCharacter.transform.localRotation = bestviewformodel.localRotation;
		mainMenuCharacter.transform.localScale = bestviewformodel.localScale;
		// Copies the layer down to every child so the whole model, not only its root, draws on
		// heromodel's layer.
		GameObjectUtil.CopyParentLayerToChildren(mainMenuCharacter);
		mainMenuCharacter.gameObject.SetActive(true);
		Animator animator = mainMenuCharacter.GetComponent<Animator>();
		// Plays the victory animation at half speed.
		animator.speed = 0.5f;
		animator.SetBool("isDisplayVictory", true);
		
		// Starts as null; C# string concatenation treats null as empty, so each skill name is
		// appended followed by two spaces. With an empty skill list the label text is set to null.
		string skillStr = null;
		List<int> skillList = model.getPassiveSkillList();
		if (skillList.Count != 0) {
			for (int i = 0; i < skillList.Count; i++) {
				SkillModel skillModel = ConfigContext.GetInstance().GetSkillById(skillList[i]);
				skillStr += skillModel.getShowName() + "  ";
			}
		}
		tianFuSkill.text = skillStr;

		// The same getAddHp flag also adds one heart to both the current and the maximum count in
		// UpdateUpgrageInfo.
		if(clothesModel.getAddHp() == 1){
			specialSkill.gameObject.SetActive(true);
		}else{
			specialSkill.gameObject.SetActive(false);
		}
		
		UpdateUpgrageInfo(configModel.Level, configModel, clothesModel);

	}
    /// <summary>
    /// nowLevel at or above PlayerSession.FullLv shows the full-level marker and hides both buttons
    /// and the whole next-level column; otherwise both columns are drawn.
    /// </summary>
    void UpdateUpgrageInfo( int nowLevel,HeroModel pModel,ClothesModel clothesModel)
    {
		if( nowLevel >= PlayerSession.getInstance().FullLv ){
			haveFullLvGameObject.SetActive( true );
			
			levelUpButton.gameObject.SetActive( false );
			fullLevelButton.gameObject.SetActive( false );

		}else{
			haveFullLvGameObject.SetActive( false );
			
			levelUpButton.gameObject.SetActive( true );
			fullLevelButton.gameObject.SetActive( true );
		}
		// Hides every heart first so only slots up to fullHP reappear. The loop uses
		// oldHpSprites.Length for both arrays, so newHpSprites needs at least as many entries.
		for(int i = 0; i < oldHpSprites.Length; i++){
			oldHpSprites[i].gameObject.SetActive(false);
			newHpSprites[i].gameObject.SetActive(false);
		}
		// The FullLv row gives the number of heart slots shown in both columns, so each heart
		// array needs at least that many entries, plus one when the clothes add HP.
		HeroLvModel heroLvModel = ConfigContext.GetInstance().GetHeroLvByLv(PlayerSession.getInstance().FullLv);

		HeroLvModel nowLvData = ConfigContext.GetInstance().GetHeroLvByLv(nowLevel);
        // Stars below nowLevel are filled and the rest use kongXinStar; with five star sprites and
        // level 3, slots 0 to 2 are filled and 3 and 4 are not.
        for (int i = 0; i < oldStarSprites.Length; i++)
        {
            oldStarSprites[i].gameObject.SetActive(true);
            if (i < nowLevel)
            {
                oldStarSprites[i].spriteName = starName;
            }
            else
            {
                oldStarSprites[i].spriteName = kongXinStar;
            }
        }
		// With getAddHp equal to 1 both the current HP and the slot count grow by one, so the
		// extra heart always has a slot.
		int hp = 0;
		int fullHP = heroLvModel.HP;
        //1028加血标记
        if (clothesModel.getAddHp() == 1)
        {
			hp = nowLvData.HP + 1;
            fullHP = fullHP + 1;
		}else{
			hp = nowLvData.HP;
		}
		// Slots below hp are full; the slot at index hp is banXinHp only at level 2 or 4,
		// otherwise kongXinHp; later slots are kongXinHp. Example: hp 3, fullHP 5, level 2 gives
		// full, full, full, banXinHp, kongXinHp.
		for(int i = 0; i < fullHP; i++){
			
			oldHpSprites[i].gameObject.SetActive(true);		
			if(i < hp){
				oldHpSprites[i].spriteName = shiXinHp;
			}else if(i == hp){
				if( nowLevel == 2 || nowLevel == 4 ){
					oldHpSprites[i].spriteName = banXinHp;
				}else{
					oldHpSprites[i].spriteName = kongXinHp;
				}
			}else{
				oldHpSprites[i].spriteName = kongXinHp;
			}
			
		}
        if (oldStarAdditionLabel != null)
        {
            // GoldCoinAddition is multiplied by 100 for display, so 0.15 is shown as 15 followed
            // by a percent sign.
            oldStarAdditionLabel.text = "表现：+" + nowLvData.GoldCoinAddition * 100f + "%";
        }

        if(  nowLevel >= PlayerSession.getInstance().FullLv  ){
            
            for (int i = 0; i < newStarSprites.Length; i++)
            {
                newStarSprites[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < newHpSprites.Length; i++)
            {
                newHpSprites[i].gameObject.SetActive(false);
            }
            
            newStarAdditionLabel.gameObject.SetActive(false);

            levelUpCostIcon.gameObject.SetActive(false);
            levelUpCostNum.gameObject.SetActive(false);
            newLvGameObject.gameObject.SetActive(false);

        }else{

            // Only reached below FullLv, so the next level's row is looked up for nowLevel + 1.
            int newLv = nowLevel + 1;
            HeroLvModel newLvData = ConfigContext.GetInstance().GetHeroLvByLv(newLv);
            for (int i = 0; i < newStarSprites.Length; i++)
            {
                newStarSprites[i].gameObject.SetActive(true);
                if (i < newLv)
                {
                    newStarSprites[i].spriteName = starName;
                }
                else
                {
                    newStarSprites[i].spriteName = kongXinStar;
                }
            }
            newStarAdditionLabel.gameObject.SetActive(true);
            
			// hp is recomputed for the next level, while fullHP keeps the value from above,
			// including any extra-heart bump.
			if(clothesModel.getAddHp() == 1){
				hp = newLvData.HP + 1;
			}else{
				hp = newLvData.HP;
			}
			for(int i = 0; i < fullHP; i++){
				
				newHpSprites[i].gameObject.SetActive(true);		
				if(i < hp){
					newHpSprites[i].spriteName = shiXinHp;
				}else if(i == hp){
					// The half-heart rule is checked against newLv here, not nowLevel.
					if( newLv == 2 || newLv == 4 ){
						newHpSprites[i].spriteName = banXinHp;
					}else{
						newHpSprites[i].spriteName = kongXinHp;
					}
				}else{
					newHpSprites[i].spriteName = kongXinHp;
				}
				
			}
            if (newStarAdditionLabel != null)
            {
                newStarAdditionLabel.text = "表现分加成" + newLvData.GoldCoinAddition * 100f + "%";
            }

            newLvGameObject.gameObject.SetActive(true);
            levelUpCostIcon.gameObject.SetActive(true);
            levelUpCostNum.gameObject.SetActive(true);

            // LvUpCost holds an item id and a count separated by a comma; "3,200" shows item 3's
            // icon with 200. int.Parse throws on a malformed entry, and parts after the second are
            // ignored.
            string str = newLvData.LvUpCost;
            string[] array = str.Split(',');
            int itemId = int.Parse(array[0]);
            int num = int.Parse(array[1]);
            ItemModel itemModel = ConfigContext.GetInstance().GetItemById(itemId);
            levelUpCostIcon.spriteName = itemModel.getIcon();
            levelUpCostNum.text = num.ToString();
        }
    }


    void LevelUpHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        LevelUp();
    }

    void LevelUp()
    {
        // Reloads the session model instead of trusting the panel's state, so a level gained
        // elsewhere is noticed before any charge.
        HeroModel configModel = PlayerSession.getInstance().GetHeroModelById(nowHeroId);
        ClothesModel model = ConfigContext.GetInstance().GetClothesModelById(configModel.NowSelectClothesId);
        // At or above FullLv the panel is refreshed to its full-level layout, alert 12006 is shown
        // and nothing is bought.
        if (configModel.Level >= PlayerSession.getInstance().FullLv)
        {
            OnShowHeroLevelInfo();
            AlertTextModel alertModel = ConfigContext.GetInstance().GetAlertTextById(12006);
            Alert.ShowSingle(alertModel.getText(), alertModel.getTime());
            return;
        }
        if (configModel.Level < PlayerSession.getInstance().FullLv)
        {
		
			
            // The cost is read from the next level's row, matching the cost shown by
            // UpdateUpgrageInfo.
            HeroLvModel newLvData = ConfigContext.GetInstance().GetHeroLvByLv(configModel.Level + 1);
            string str = newLvData.LvUpCost;
            string[] array = str.Split(',');
            int itemId = int.Parse(array[0]);
            int num = int.Parse(array[1]);
			
			// The level only rises when Buy returns true; LevelUp itself is handed to Buy as its
			// third argument.
			if(BuyAndRechargeUtil.Buy(itemId, num, LevelUp)){
				//是否开启指引
				if(PlayerSession.getInstance().PlayerInfo.IsFinishNonCompulsoryUpgradeGuide == 0){
				
					// The guide flag is saved on the first successful upgrade, whether or not the
					// gesture is visible; the gesture is hidden only if it is active.
					PlayerSession.getInstance().SaveFinishNonCompulsoryUpgradeGuide();
				
					if(gesture.activeSelf){
						ResetGuide();
					}
				}

                // Reports the spent item and count, with the remaining count read after Buy has
                // run.
                DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Consume,
                                                                VirtualMoneyReason.RoleUpgrade, 
                                                                (VirtualMoneyEnum)itemId,
                                                                num,
                                                                PlayerSession.getInstance().GetItemModelById(itemId).getCount());
                // Level and HP must be written to the session model before the save and before
                // OnShowHeroLevelInfo, which reads Level back from the session.
                configModel.Level = configModel.Level + 1;
                configModel.HP = newLvData.HP;
                PlayerSession.getInstance().SaveHeroLevel(nowHeroId, configModel.Level, configModel.HP);
                OnShowHeroLevelInfo();
                // Reaching exactly FullLv updates the full-level achievement and shows the same
                // alert as pressing at full level; any other new level shows alert 12003.
                if (configModel.Level == PlayerSession.getInstance().FullLv)
                {
                    AchievementController.getInstance().ChangeRoleFullLvAchieve(1);
                    AlertTextModel alertModel = ConfigContext.GetInstance().GetAlertTextById(12006);
                    Alert.ShowSingle(alertModel.getText(), alertModel.getTime());
                }
                else
                {
                    AlertTextModel alertModel = ConfigContext.GetInstance().GetAlertTextById(12003);
                    Alert.ShowSingle(alertModel.getText(), alertModel.getTime());
                }
                // The main menu's hero info is refreshed only when that panel exists.
                if (MainMenuPanel.main != null)
                {
                    MainMenuPanel.main.OnShowHeroInfo();
                }

                // Each hero id is checked against its own parameter and reports the new level for
                // the matching type; an id that matches none reports nothing.
                if (configModel.Id == MyParameter.xyyHeroId)
                {
                    DataEyeEvent.GetInstance().EachRoleLevelDistribute(HeroTypeEnum.XYY, configModel.Level);
                }
                if (configModel.Id == MyParameter.lyyHeroId)
                {
                    DataEyeEvent.GetInstance().EachRoleLevelDistribute(HeroTypeEnum.LYY, configModel.Level);
                }
                if (configModel.Id == MyParameter.myyHeroId)
                {
                    DataEyeEvent.GetInstance().EachRoleLevelDistribute(HeroTypeEnum.MYY, configModel.Level);
                }
                if (configModel.Id == MyParameter.xhhHeroId)
                {
                    DataEyeEvent.GetInstance().EachRoleLevelDistribute(HeroTypeEnum.XHH, configModel.Level);
                }
                if (configModel.Id == MyParameter.xxxHeroId)
                {
                    DataEyeEvent.GetInstance().EachRoleLevelDistribute(HeroTypeEnum.XXX, configModel.Level);
                }
                if (configModel.Id == MyParameter.fyyHeroId)
                {
                    DataEyeEvent.GetInstance().EachRoleLevelDistribute(HeroTypeEnum.FYY, configModel.Level);
                }
			}
        }
    }

    /// <summary>
    /// Hands the whole full-level purchase to BuyAndRechargeUtil.FullLvUp, passing
    /// OnShowHeroLevelInfo as the callback to redraw the panel.
    /// </summary>
    void FullLevelHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        BuyAndRechargeUtil.FullLvUp(OnShowHeroLevelInfo);
    }
}
