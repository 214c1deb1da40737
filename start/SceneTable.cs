// The scene table: which root objects and scripts each of the game's scenes holds (the scenes themselves
// are not written). Application.LoadLevel builds a scene from it; the editor-wired fields left empty are
// filled by the engine stand-in with blank placeholders, and only what a placeholder cannot know is set here:
// the scripts an object carries where the code looks them up, list lengths, children found by name, tags,
// prefab templates under an inactive holder, and the button set in the editor to send a method (UIButtonMessage).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class SceneTable
{
	public const string StartupScene = "LoadScene";

	public static void Register()
	{
		Engine.Scenes[StartupScene] = () =>
		{
			Root("LoadingData", typeof(LoadingController), typeof(AchievementController), typeof(DailyQuestController));
			Root(Android.JavaActivity.Receiver, typeof(AndroidSDKManager));
			Root("UI Root", typeof(Loading));
		};
		Engine.Scenes["LoadScenePro"] = () =>
		{
			Root("UI Root", typeof(LoadingPro));
		};
		Engine.Scenes["Menu"] = Menu;
		Engine.Scenes["PlayGame"] = PlayGame;
	}

	/// <summary>The main menu: PanelController opens MainMenuPanel (a template in the scene, so it can point at
	/// the pops), PopViewCloseControl shows one pop at a time (hidden at load), HeroSelect turns the heroes.</summary>
	private static void Menu()
	{
		GameObject prefabs = Holder("Prefabs");
		GameObject ui = Root("UI Root", typeof(PanelController), typeof(PopViewCloseControl));
		PanelController panels = ui.GetComponent<PanelController>();
		PopViewCloseControl pops = ui.GetComponent<PopViewCloseControl>();
		HeroSelect heroSelect = Root("HeroSelect", typeof(HeroSelect)).GetComponent<HeroSelect>();
		heroSelect.parentList = Blanks(heroSelect.gameObject, "hero", ConfigContext.GetInstance().GetHeroList().Count);
		MainMenuPanel menu = Prefab(prefabs, "MainMenuPanel", typeof(MainMenuPanel)).GetComponent<MainMenuPanel>();
		panels.mainMenuPrefab = menu.gameObject;
		// The hero's outfits, under the menu: a star per hero level, an icon place per outfit.
		ChangeClothesPanel clothes = Child(menu.gameObject, "changeClothesPanel", typeof(ChangeClothesPanel)).GetComponent<ChangeClothesPanel>();
		clothes.levelStar = Blanks(clothes.gameObject, "levelStar", PlayerSession.getInstance().FullLv);
		clothes.iconLocalPosition = new Vector3[ConfigContext.GetInstance().GetClothesList().Count];
		clothes.clothesPrefab = Prefab(prefabs, "ClothesIconUI", typeof(ClothesIconUI));

		// The start screen: its prompt is the button to tap.
		pops.clickStartGame = Pop(ui, "clickStartGame");
		pops.clickStart = Child(pops.clickStartGame, "clickStart", typeof(UILabel));
		pops.clickStart.GetComponent<UILabel>().text = "点击开始游戏";
		pops.settingButton = Child(pops.clickStartGame, "settingButton");

		// Sign-in: one SignList a day.
		SignPop sign = Pop(ui, "signPop", typeof(SignPop)).GetComponent<SignPop>();
		pops.signPop = sign.gameObject;
		sign.prefab = Prefab(prefabs, "SignList", typeof(SignList));
		sign.myLoactionPositions = new Vector3[ConfigContext.GetInstance().GetAllSignInList().Count];
		sign.cloudList = Blanks(sign.gameObject, "cloud", 3);

		// Shop: tab 0 luck draw, 1 items, 2 top-up.
		pops.superMaket = Pop(ui, "superMaket", typeof(ButtonSelect));
		RechargePanel recharge = Child(pops.superMaket, "rechargePanel", typeof(RechargePanel)).GetComponent<RechargePanel>();
		recharge.panelParent = Grid(recharge.gameObject);
		recharge.goodsPrefab = Prefab(prefabs, "RechargeUI", typeof(RechargeUI));
		GameObject luckDraw = Child(pops.superMaket, "luckDrawPanel");
		pops.goldBoxPanel = GoldBox(luckDraw, "goldBoxPanel");
		menu.superMaketButtonSelect = Tabs(pops.superMaket, luckDraw, ItemShop(pops.superMaket, prefabs), recharge.gameObject);

		// Daily duty and challenges.
		pops.challenge = Pop(ui, "challenge", typeof(ButtonSelect));
		DailyQuestPanel duty = Child(pops.challenge, "dailyQuestPanel", typeof(DailyQuestPanel)).GetComponent<DailyQuestPanel>();
		duty.panelParent = Grid(duty.gameObject);
		duty.dailyQuestPrefab = QuestRow(prefabs);
		duty.flyParent = Child(duty.gameObject, "flyParent", typeof(UIPanel)).transform;
		// The day's box: its button shows the quests done, and opens the box once, free, when all are done.
		DailyQuestGoldBox dutyBox = Child(duty.gameObject, "dailyQuestGoldBox", typeof(DailyQuestGoldBox)).GetComponent<DailyQuestGoldBox>();
		dutyBox.isInGamePlaySence = false;
		dutyBox.goldBoxTransform = Child(dutyBox.gameObject, "goldBoxTransform", typeof(UISprite)).transform;
		dutyBox.myGoldBoxPanel = pops.goldBoxPanelEveryDuty = GoldBox(dutyBox.gameObject, "goldBoxPanelEveryDuty");
		dutyBox.myGoldBoxPanel.openGoldBoxSence = OpenGoldBoxSence.Free;
		dutyBox.glodBoxGameObjce = dutyBox.myGoldBoxPanel.gameObject;
		// Tab 1 the greeting cards (a prize slot per prize of a card set), 2 the titles to earn or buy, 3 the achievements.
		GreetingPanel greeting = Child(pops.challenge, "greetingPanel", typeof(GreetingPanel)).GetComponent<GreetingPanel>();
		greeting.panelParent = Grid(greeting.gameObject);
		greeting.prefab = Prefab(prefabs, "GreetingUI", typeof(GreetingUI));
		Sized(greeting, 2, "prize_Icon", "prize_Num");
		GetTitlesPanel titles = Child(pops.challenge, "getTitlesPanel", typeof(GetTitlesPanel)).GetComponent<GetTitlesPanel>();
		titles.panelParent = Grid(titles.gameObject);
		GetTitlesUI title = Prefab(prefabs, "GetTitlesUI", typeof(GetTitlesUI)).GetComponent<GetTitlesUI>();
		title.titleJumpGameObject = Child(title.gameObject, "titleJumpGameObject");
		title.titleSelectGameObject = Child(title.gameObject, "titleSelectGameObject");
		title.titleSelectButton = Child(title.titleSelectGameObject, "titleSelectButton").transform;
		titles.getTitlesPrefab = title.gameObject;
		AchieveListPanel achieves = Child(pops.challenge, "achieveListPanel", typeof(AchieveListPanel)).GetComponent<AchieveListPanel>();
		achieves.panelParent = Grid(achieves.gameObject);
		Achieve achieve = Prefab(prefabs, "Achieve", typeof(Achieve)).GetComponent<Achieve>();
		achieve.finishGameObject = Child(achieve.gameObject, "finishGameObject");
		achieve.getPrizeButton = Child(achieve.finishGameObject, "getPrizeButton").transform;
		achieves.achievePrefab = achieve.gameObject;
		pops.challengeButtonSelect = menu.challengeButtonSelect = Tabs(pops.challenge, duty.gameObject, greeting.gameObject, titles.gameObject, achieves.gameObject);

		// Activities: a card per activity.
		ActivityPopupPanel activities = Pop(ui, "activityLevel", typeof(ActivityPopupPanel)).GetComponent<ActivityPopupPanel>();
		pops.activityLevel = activities.gameObject;
		activities.activityParent = Grid(activities.gameObject, "activityParent");
		activities.activityPrefab = Prefab(prefabs, "Activity", typeof(Activity));

		// Challenge levels (PanelController's ChallengePanel): a map slot per level, the level's pop (a prize per star).
		RiskLevelMap map = Prefab(prefabs, "RiskLevelMap", typeof(RiskLevelMap)).GetComponent<RiskLevelMap>();
		panels.challengePrefab = map.gameObject;
		Sized(map, ConfigContext.GetInstance().GetRiskLevelModelList().Count, "riskLevelPositions");
		map.riskLevelPop = Pop(map.gameObject, "riskLevelPop", typeof(RiskLevelPop)).GetComponent<RiskLevelPop>();
		Sized(map.riskLevelPop, 3, "star_Prize_Icon", "star_Prize_Num", "masks", "haveGets");
		RiskLevelUI level = Prefab(prefabs, "RiskLevelUI", typeof(RiskLevelUI)).GetComponent<RiskLevelUI>();
		level.button = Child(level.gameObject, "button", typeof(BoxCollider)).transform;
		Sized(level, 3, "riskLevelStarCount");
		map.riskLevelPrefab = level.gameObject;

		// A locked hero or outfit: the unlock pop; an unlocked one: the upgrade pop.
		pops.unClockRole = Pop(ui, "unClockRole", typeof(PopUnlockHeroPanel));
		pops.update = UpgradePop(ui, "update", prefabs);

		// Rank list and red bags.
		pops.rankAndRedenvelops = Pop(ui, "rankAndRedenvelops", typeof(ButtonSelect));
		GameObject rankRow = Prefab(prefabs, "OneRankList", typeof(OneRankList));
		RankListPanel rank = RankList(pops.rankAndRedenvelops, "rankListPanel", rankRow, RankTypeEnum.Score);
		RankListPanel redBag = RankList(pops.rankAndRedenvelops, "redBagListPanel", rankRow, RankTypeEnum.RedBag);
		menu.rankAndRedenvelopesButtonSelect = Tabs(pops.rankAndRedenvelops, rank.gameObject, redBag.gameObject);

		// Settings: tab 0 music and voice, 1 customer service.
		pops.setting = Pop(ui, "setting", typeof(ButtonSelect));
		pops.settingButtonSelect = menu.settingButtonSelect = Tabs(pops.setting,
			Child(pops.setting, "voicePanel", typeof(VoicePanel)), Child(pops.setting, "keFu", typeof(ShowKeFu)));

		// Player info: the titles (a table of rows) and the rename pop.
		N115_PlayerInfo info = Pop(ui, "playerInfo", typeof(N115_PlayerInfo)).GetComponent<N115_PlayerInfo>();
		pops.playerInfo = info.gameObject;
		info.panelParent = Child(info.gameObject, "panelParent", typeof(UITable)).transform;
		info.titlePrefab = Prefab(prefabs, "titlePrefab", typeof(PlayInfo_TileNameUI));
		info.titleNotGetPrefab = Prefab(prefabs, "titleNotGetPrefab", typeof(PlayInfo_TileNameUI));
		info.titleNotGetPrefab.GetComponent<PlayInfo_TileNameUI>().tileNameType = TileNameType.NotGet;
		info.alertNamePop = Pop(info.gameObject, "alertNamePop", typeof(UserLoginPanel));

		// The notices (from the phone's side), a row each.
		NoticePanel notices = Pop(ui, "gongGao", typeof(NoticePanel)).GetComponent<NoticePanel>();
		pops.gongGao = notices.gameObject;
		notices.panelParent = Grid(notices.gameObject);
		notices.LabelPrefab = Prefab(prefabs, "NoticeUI", typeof(NoticeUI));

		pops.rechargeTips = RechargeTips(ui);
		pops.showFinishTitleSuccess = Pop(ui, "showFinishTitleSuccess", typeof(ShowFinishTitleSuccess));
		pops.showHeroUnlockSuccess = Pop(ui, "showHeroUnlockSuccess", typeof(ShowUnlockHeroSuccess));
		pops.prize360LoginPop = Pop(ui, "prize360LoginPop", typeof(Login360Prize));
		pops.weiChatSharePop = Pop(ui, "weiChatSharePop", typeof(WeiChatSharePrize));
		GiftPacks(ui, pops);
	}

	/// <summary>A run: the track, the hero (tagged HERO, with its magnet) followed by the camera, the run's
	/// controllers, the HUD template GamePlayPanelController opens, and the in-run pops (hidden at load).</summary>
	private static void PlayGame()
	{
		GameObject prefabs = Holder("Prefabs");
		GameObject hero = Root("Hero", typeof(CharacterController), typeof(HeroMoveController), typeof(HeroController));
		hero.tag = "HERO";
		// The body stands on its feet: its 2-unit capsule from the ground up.
		hero.GetComponent<CharacterController>().center = new Vector3(0f, 1f, 0f);
		HeroController heroController = hero.GetComponent<HeroController>();
		// The node the body hangs on, which both hero scripts move and the camera finds by name.
		heroController.heroNode = hero.GetComponent<HeroMoveController>().heroNode = Child(hero, "HeroNode").transform;
		heroController.xichengqiObject = Child(hero, "xichengqiObject", typeof(XiChengQi));
		// The boss keeps level with the hero along the road but in its own place across it (BossController): the
		// boss model hangs on its node and comes to its place.
		heroController.bossController = Root("bossController", typeof(BossController)).GetComponent<BossController>();
		heroController.bossNode = Child(heroController.bossController.gameObject, "bossNode").transform;
		heroController.bossPosition = Child(heroController.bossController.gameObject, "bossPosition").transform;
		// The hero's missile launcher (fired at the boss by a missile picked up on the road): a curve point a side, the missile template.
		DaoDanShotingController launcher = Child(hero, "DaoDanShotingController", typeof(DaoDanShotingController)).GetComponent<DaoDanShotingController>();
		Sized(launcher, 1, "leftP2", "leftP3", "rightP2", "rightP3");
		launcher.daoDanFlyPrefab = Prefab(prefabs, "DaoDanFly", typeof(DaoDanFly));
		CameraPoint cameraPoint = Child(hero, "CameraPoint", typeof(CameraPoint)).GetComponent<CameraPoint>();
		cameraPoint.heroNode = hero.transform;
		GameObject camera = Root("Main Camera", typeof(Camera), typeof(SmoothFollow), typeof(CameraController));
		camera.tag = "MainCamera";
		camera.GetComponent<SmoothFollow>().hero = hero.transform;
		camera.GetComponent<SmoothFollow>().target = cameraPoint.transform;
		camera.GetComponent<CameraController>().cameraPoint = cameraPoint;
		camera.GetComponent<CameraController>().smoothScript = camera.GetComponent<SmoothFollow>();

		foreach (Type script in new[] { typeof(GamePlay), typeof(MapController), typeof(ItemController), typeof(SkillController),
			typeof(HTLController), typeof(LightMapInit), typeof(Item3DFlyController), typeof(TiaoZi) })
		{
			Root(script.Name, script);
		}

		GameObject ui = Root("UI Root", typeof(GamePlayPanelController), typeof(PopViewGamePlayControl));
		GameObject panel = Prefab(prefabs, "GamePlayPanel", typeof(GamePlayPanel), typeof(FlashStarAndWing));
		GamePlayPanel gamePlayPanel = panel.GetComponent<GamePlayPanel>();
		gamePlayPanel.countDown = Pop(panel, "countDown", typeof(CountDown), typeof(UISprite));
		gamePlayPanel.countDown.GetComponent<CountDown>().timeSprite = gamePlayPanel.countDown.GetComponent<UISprite>();
		foreach (string side in new[] { "left", "right", "rightUp" })
		{
			// An item's timer bar: hidden until an item runs; its sprite and foreground are its children.
			GameObject bar = Pop(panel, side + "ItemProgress");
			typeof(GamePlayPanel).GetField(side + "ItemProgress").SetValue(gamePlayPanel, bar);
			typeof(GamePlayPanel).GetField(side + "ItemProgressSprite").SetValue(gamePlayPanel, Child(bar, side + "ItemProgressSprite", typeof(UISprite)).GetComponent<UISprite>());
			typeof(GamePlayPanel).GetField(side + "ForeGround").SetValue(gamePlayPanel, Child(bar, side + "ForeGround", typeof(UISprite)).GetComponent<UISprite>());
		}
		ui.GetComponent<GamePlayPanelController>().gamePlayPrefab = panel;
		// A challenge level's bar: its three stars light up as the level's goals are reached.
		RiskLevelDataController levelData = Child(panel, "riskLevelGameObjcet", typeof(RiskLevelDataController)).GetComponent<RiskLevelDataController>();
		gamePlayPanel.riskLevelGameObjcet = levelData.gameObject;
		Sized(levelData, 3, "starAnimation");
		// The greeting card's words in the HUD (a slot per word), and what a picked-up word, red bag or gold box
		// flies to the HUD as (a template per kind, a curve point each, a word's end point per slot), seen by the UI camera.
		int words = PlayerSession.getInstance().GetGreetingValueTotalCount();
		Sized(Child(panel, "collectionWordsOnGameplay", typeof(CollectionWordsOnGameplay)).GetComponent<CollectionWordsOnGameplay>(), words, "wordLabels");
		Child(ui, "Camera", typeof(Camera), typeof(UICamera));
		ShowGetGoldCoinController fly = Child(ui, "showGetGoldCoinController", typeof(ShowGetGoldCoinController)).GetComponent<ShowGetGoldCoinController>();
		fly.goldBoxPrefab = Fly(prefabs, "goldBoxPrefab", FlyItemTypeEnum.GoldBox);
		fly.collection_RedBagPrefab = Fly(prefabs, "collection_RedBagPrefab", FlyItemTypeEnum.RedBag);
		fly.collectionWords_prefab = Fly(prefabs, "collectionWords_prefab", FlyItemTypeEnum.CollectionWords);
		Sized(fly, 1, "goldBoxBeizerP2", "goldBoxBeizerP3", "redBagBeizerP2", "redBagBeizerP3");
		Sized(fly, words, "collectionWordsFlyEndPointList");
		// The gold boxes picked up, opened one a tap when the revive pop is closed (hidden until then); then the results.
		GoldBoxController boxes = Child(ui, "goldBoxController", typeof(GoldBoxController)).GetComponent<GoldBoxController>();
		GoldBoxPanel box = GoldBox(boxes.gameObject, "goldBoxPanel");
		box.openGoldBoxSence = OpenGoldBoxSence.GamePlay;
		box.gameObject.SetActive(false);
		boxes.goldBoxGameObject = box.gameObject;

		PopViewGamePlayControl pops = ui.GetComponent<PopViewGamePlayControl>();
		pops.revivePop = Pop(ui, "revivePop", typeof(NewRelivePanel));
		pops.settlementPop = Pop(ui, "settlementPop", typeof(N115_Settlement));
		pops.settlementPop.GetComponent<N115_Settlement>().cloudList = Blanks(pops.settlementPop, "cloud", 3);
		PausePop pause = Pop(ui, "everyDayDutyPop", typeof(PausePop)).GetComponent<PausePop>();
		pops.everyDayDutyPop = pause.gameObject;
		pause.panelParent = Grid(pause.gameObject);
		pause.dailyQuestPrefab = QuestRow(prefabs);
		// An activity's end: the six prize cards (and the way home) or the failure; a challenge level's result.
		ActivitySuccessPanel victory = Pop(ui, "victoryPop", typeof(ActivitySuccessPanel)).GetComponent<ActivitySuccessPanel>();
		pops.victoryPop = victory.gameObject;
		Sized(victory, 6, "getTipsList");
		Sends(victory.gameObject, "closeButton", "CloseButtonButtonHandler");
		pops.failurePop = Pop(ui, "failurePop", typeof(ActivityFalurePanel));
		pops.riskLevelPop = Pop(ui, "riskLevelPop", typeof(RiskLevelSuccessPanel));
		RiskLevelSuccessPanel levelResult = pops.riskLevelPop.GetComponent<RiskLevelSuccessPanel>();
		Sized(levelResult, 3, "star_Prize_Icon", "star_Prize_Num", "masks", "isGetIcon");
		levelResult.successButtonGameObject = Child(levelResult.gameObject, "successButtonGameObject");
		levelResult.nextLevelButton = Child(levelResult.successButtonGameObject, "nextLevelButton").transform;
		// The hero's upgrade (from the revive pop) and the item shop (from the pause pop), each with its close button.
		pops.upgradePop = UpgradePop(ui, "upgradePop", prefabs);
		pops.upgradeCloseButton = Child(pops.upgradePop, "upgradeCloseButton");
		pops.superMaket = Pop(ui, "superMaket");
		ItemShop(pops.superMaket, prefabs);
		pops.superMaketCloseButton = Child(pops.superMaket, "superMaketCloseButton");
		pops.weiChatPrizePop = Pop(ui, "weiChatPrizePop", typeof(WeiChatSharePrize));
		pops.rechargeTips = RechargeTips(ui);
		pops.finishTitlePop = Pop(ui, "finishTitlePop", typeof(ShowFinishTitleSuccess));
		pops.unlockHeroSuccessPop = Pop(ui, "unlockHeroSuccessPop", typeof(ShowUnlockHeroSuccess));
		GiftPacks(ui, pops);
	}

	/// <summary>A template of what flies to the HUD on a pickup, of that kind.</summary>
	private static GameObject Fly(GameObject prefabs, string name, FlyItemTypeEnum type)
	{
		GameObject fly = Prefab(prefabs, name, typeof(ShowGetGoldCoin));
		fly.GetComponent<ShowGetGoldCoin>().flyItemType = type;
		return fly;
	}

	/// <summary>A daily quest row: each quest has one prize; its claim button is inside the part shown while it can be claimed.</summary>
	private static GameObject QuestRow(GameObject prefabs)
	{
		DailyQuestUI quest = Prefab(prefabs, "DailyQuestUI", typeof(DailyQuestUI)).GetComponent<DailyQuestUI>();
		quest.prize_Icon = Many<UISprite>(quest.gameObject, "prize_Icon", 1);
		quest.prize_Count = Many<UILabel>(quest.gameObject, "prize_Count", 1);
		quest.prize_GameObjcet = Child(quest.gameObject, "prize_GameObjcet");
		quest.prize_Button = Child(quest.prize_GameObjcet, "prize_Button").transform;
		return quest.gameObject;
	}

	/// <summary>The shop's items: a row per shop entry, then the village chief's pack as a row.</summary>
	private static GameObject ItemShop(GameObject parent, GameObject prefabs)
	{
		ItemBuyPanel shop = Child(parent, "itemBuyPanel", typeof(ItemBuyPanel)).GetComponent<ItemBuyPanel>();
		shop.panelParent = Grid(shop.gameObject);
		shop.toolsPrefab = Prefab(prefabs, "Item", typeof(Item));
		shop.cunZhangZhuFuPrefab = PackRow(prefabs, LiBaoZhuFuEnum.CunZhangZhuFu);
		shop.cunZhangLiWuPrefab = PackRow(prefabs, LiBaoZhuFuEnum.CunZhangLiWu);
		shop.cunZhangXinFaMingPrefab = PackRow(prefabs, LiBaoZhuFuEnum.CunZhangXinFaMing);
		return shop.gameObject;
	}

	private static GameObject PackRow(GameObject prefabs, LiBaoZhuFuEnum pack)
	{
		LibaoZhuFu row = Prefab(prefabs, pack + "Row", typeof(LibaoZhuFu)).GetComponent<LibaoZhuFu>();
		row.liBaoZhuFu = pack;
		row.whereDisplayLiBao = WhereDisplayLiBao.DisplayInItemList;
		return row.gameObject;
	}

	/// <summary>The hero's upgrade pop: tab hero level (a star per level, a heart per HP at full level and one
	/// for an outfit's extra heart, in the current and the next column) and tab skills (a row per skill).</summary>
	private static GameObject UpgradePop(GameObject parent, string name, GameObject prefabs)
	{
		HeroLvUpAndSkillLvUpPanel pop = Pop(parent, name, typeof(HeroLvUpAndSkillLvUpPanel)).GetComponent<HeroLvUpAndSkillLvUpPanel>();
		NewUpgradePanel hero = Child(pop.gameObject, "heroLvUpGameObject", typeof(NewUpgradePanel)).GetComponent<NewUpgradePanel>();
		pop.heroLvUpGameObject = hero.gameObject;
		int fullLv = PlayerSession.getInstance().FullLv;
		Sized(hero, fullLv, "oldStarSprites", "newStarSprites");
		Sized(hero, ConfigContext.GetInstance().GetHeroLvByLv(fullLv).HP + 1, "oldHpSprites", "newHpSprites");
		SkillLvUpPanel skills = Pop(pop.gameObject, "skillLvUpGameObject", typeof(SkillLvUpPanel)).GetComponent<SkillLvUpPanel>();
		pop.skillLvUpGameObject = skills.gameObject;
		skills.parent = Grid(skills.gameObject, "parent");
		SkillLvUp skill = Prefab(prefabs, "SkillLvUp", typeof(SkillLvUp)).GetComponent<SkillLvUp>();
		Sized(skill, 5, "skillStars");
		skills.SkillLvUpPrefab = skill.gameObject;
		return pop.gameObject;
	}

	/// <summary>The top-up offer shown when an item costs more than the player has.</summary>
	private static GameObject RechargeTips(GameObject ui)
	{
		GameObject tips = Pop(ui, "rechargeTips", typeof(RechargeUI));
		tips.GetComponent<RechargeUI>().isRechargeTips = true;
		return tips;
	}

	/// <summary>The gift pack pops (same field names in both pop controls), in LiBaoZhuFuEnum order.</summary>
	private static void GiftPacks(GameObject ui, Component pops)
	{
		string[] fields = { "cunZhangZhuFu", "xinShouDaLiBao", "myyDaLiBao", "yyClothesLiBao", "teShuYouHuiLiBao", "cunZhangLiWu", "cunZhangXinFaMing" };
		for (int i = 0; i < fields.Length; i++)
		{
			GameObject pack = Pop(ui, fields[i], typeof(LibaoZhuFu));
			pack.GetComponent<LibaoZhuFu>().liBaoZhuFu = (LiBaoZhuFuEnum)i;
			pops.GetType().GetField(fields[i]).SetValue(pops, pack);
		}
	}

	/// <summary>A gold box opened as the menu's luck draw (paid): the box that opens and the prizes it shows; time goes on after.</summary>
	private static GoldBoxPanel GoldBox(GameObject parent, string name)
	{
		GoldBoxPanel box = Child(parent, name, typeof(GoldBoxPanel)).GetComponent<GoldBoxPanel>();
		box.openGoldBoxSence = OpenGoldBoxSence.MainMenu;
		box.isInGamePlaySence = false;
		box.goldBoxGameObject = Child(box.gameObject, "goldBoxGameObject", typeof(GoldBoxOpen));
		box.prizeListGameObjcet = Child(box.gameObject, "prizeListGameObjcet", typeof(GoldBoxPrizeList));
		return box;
	}

	private static RankListPanel RankList(GameObject parent, string name, GameObject row, RankTypeEnum type)
	{
		RankListPanel list = Child(parent, name, typeof(RankListPanel)).GetComponent<RankListPanel>();
		list.rankType = type;
		list.oneRankListPrefab = row;
		list.panelParent = Grid(list.gameObject);
		return list;
	}

	/// <summary>The grid a list panel fills ("panelParent").</summary>
	private static Transform Grid(GameObject panel, string name = "panelParent")
	{
		return Child(panel, name, typeof(UIGrid)).transform;
	}

	/// <summary>Those array or List fields of the script get n children each, name0, name1, ..., of the element type.</summary>
	private static void Sized(Component script, int n, params string[] fields)
	{
		foreach (string name in fields)
		{
			System.Reflection.FieldInfo field = script.GetType().GetField(name);
			Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType.GetGenericArguments()[0];
			Array items = Array.CreateInstance(type, n);
			for (int i = 0; i < n; i++)
			{
				GameObject go = Child(script.gameObject, name + i);
				items.SetValue(type == typeof(GameObject) ? go : type == typeof(Transform) ? go.transform : (object)go.AddComponent(type), i);
			}
			field.SetValue(script, field.FieldType.IsArray ? items : Activator.CreateInstance(field.FieldType, items));
		}
	}

	/// <summary>A button set in the editor to send that method to the script's object (NGUI's UIButtonMessage).</summary>
	private static GameObject Sends(GameObject target, string name, string method)
	{
		UIButtonMessage button = Child(target, name, typeof(UIButtonMessage)).GetComponent<UIButtonMessage>();
		button.target = target;
		button.functionName = method;
		return button.gameObject;
	}

	/// <summary>The tab bar on that object: a button and a content panel per tab.</summary>
	private static ButtonSelect Tabs(GameObject go, params GameObject[] panels)
	{
		ButtonSelect tabs = go.GetComponent<ButtonSelect>();
		tabs.panels = panels;
		tabs.buttons = new UISprite[panels.Length];
		for (int i = 0; i < panels.Length; i++)
		{
			tabs.buttons[i] = Child(go, panels[i].name + "Button", typeof(UISprite)).GetComponent<UISprite>();
		}
		return tabs;
	}

	/// <summary>A root object of the scene carrying these scripts.</summary>
	public static GameObject Root(string name, params Type[] scripts)
	{
		GameObject go = new GameObject(name);
		foreach (Type script in scripts)
		{
			go.AddComponent(script);
		}
		return go;
	}

	/// <summary>A child object carrying these scripts.</summary>
	public static GameObject Child(GameObject parent, string name, params Type[] scripts)
	{
		GameObject go = Root(name, scripts);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>A child hidden at load (a pop shown later).</summary>
	public static GameObject Pop(GameObject parent, string name, params Type[] scripts)
	{
		GameObject go = Child(parent, name, scripts);
		go.SetActive(false);
		return go;
	}

	/// <summary>n blank children name0, name1, ...</summary>
	public static List<GameObject> Blanks(GameObject parent, string name, int n)
	{
		List<GameObject> list = new List<GameObject>();
		for (int i = 0; i < n; i++)
		{
			list.Add(Child(parent, name + i));
		}
		return list;
	}

	/// <summary>n children name0, name1, ... carrying T.</summary>
	public static T[] Many<T>(GameObject parent, string name, int n) where T : Component
	{
		return Blanks(parent, name, n).ConvertAll(go => go.AddComponent<T>()).ToArray();
	}

	/// <summary>An inactive holder of prefab templates (their scripts don't run; copies come out active).</summary>
	public static GameObject Holder(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>A prefab template under the holder carrying these scripts.</summary>
	public static GameObject Prefab(GameObject holder, string name, params Type[] scripts)
	{
		return Child(holder, name, scripts);
	}
}
