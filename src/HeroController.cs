/*
 * Runs the player character for one run: builds the model from the chosen clothes, keeps hit
 * points and one status flag per pickup skill, and decides whether a hit is ignored, absorbed by a
 * shield or ends the run. Pickups that enter its trigger become skill ids, which ReleaseSkill
 * fills into a config SkillModel and hands to the session's skill controller. Boss fights run as a
 * chain: TriggerBoss spawns or swaps the boss, BossComeMove slides it in, BossReleaseSkill and,
 * after BossWarLevel2, BossLightingSkill pass difficulty lists to the same skill controller, and
 * BossWarFinish clears it all. Much timing uses Invoke and StartCoroutine with method-name
 * strings, so renaming those methods silently breaks the schedule. Awake must run before InitHero,
 * because InitHero relies on the cached move controller.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HeroController : MonoBehaviour {
	/// <summary>
	/// Tag names matched against collider tags; PAPERAIRPLANE, MAGNET, INVINCIBLE, SHIELD and WING
	/// are the ones OnTriggerEnter checks.
	/// </summary>
	public static string HERO = "HERO";
	public static string WIDICHONGCI = "WUDICHONGCI";
	public static string PAPERAIRPLANE = "PAPERAIRPLANE";
	public static string MAGNET = "MAGNET";
	public static string INVINCIBLE = "INVINCIBLE";
	public static string SHIELD = "SHIELD";
	public static string CLOCKWORK = "CLOCKWORK";
	public static string CAKE = "CAKE";
	public static string WING = "WING";
	public static string WONIU = "WONIU";

	public static string NPC = "NPC";
	public static string OBSTRUCTS = "OBSTRUCTS";

	private CharacterController heroCharacterController;

	private HeroMoveController heroMoveController;
	/// <summary>
	/// Each flag holds SkillStatus.SkillActive while its effect runs and None otherwise, written
	/// through the matching set method; OnHeroWithHurt reads several of them to decide whether a
	/// hit lands.
	/// </summary>
	public SkillStatus paperAirplaneSkillStatus;
	public SkillStatus magentSkillStatus;
	public SkillStatus invincibleSkillStatus;
	public SkillStatus shieldSkillStatus;
	public SkillStatus colockWorkSkillStatus;
	public SkillStatus cakeSkillStatus;
	public SkillStatus wingSkillStatus;

	//跳板技能
	public SkillStatus jumpBoardStatus;
	//飞行器
	public SkillStatus flyCraftStatus;
    //挪牛
	public SkillStatus woNiuStatus;
    //画像机
	public SkillStatus huaXiangJiStatus;
	//开畅护盾
	public SkillStatus kaiCHangHuDunStatus;
    //超级吸铁石
	public SkillStatus superMagnetSkillStatus;
	public Transform goldCoinColliderPoint;
	//boss闪电特效生成点
	public Transform bossLightingPoint;
	public Transform heroNode;
	// Character node prefab
	private Transform heroObject;
	public HeroInfo heroInfo;
    public AudioSource heroAudioSource;

	public Transform bossNode;
	public Transform bossPosition;
	public BossController bossController;
	// boss引用
	private Transform bossObject;

	//获得飞机点的位置
	public Transform flyStarPoint;

	//camera origin position
	public Transform camTargetOrig;
	//camera performance position
	public Transform camTargetPerf;
	/// <summary>
	/// skillNode is the owner of hero skills in ReleaseSkill and the parent of the WoNiu item in
	/// StartZaiJuSkill; effectNode parents the skill effects.
	/// </summary>
	public Transform skillNode;
	public Transform effectNode;

	/// <summary>
	/// TriggerBoss sets this to Boss and BossWarFinish sets it back to Normal; DistroyBossItem,
	/// PlayerDianWenTeXiao and SwitchToDie branch on it.
	/// </summary>
	public GameTypeEnum gameType;

	/// <summary>
	/// Config id of the boss to spawn; TriggerBoss compares it with the HeroInfo.Id stamped on the
	/// existing boss object to decide whether that object can be reused.
	/// </summary>
	public int bossId;
	//boss旋转的level2的时候把人物的歪的贴到boss上
	private float turnRightRoration;

	public GameObject xichengqiObject;
	public GameObject faSheQi;
	//绑到人物的骨骼
	[HideInInspector]
	public GameObject bone;

	//洗城器实例
	private XiChengQi xcq;

	//加速特效
	public GameObject[] jiasuEffect;

	//电纹特效（boss战）
	public GameObject dianWenParticle;
	//氧气瓶熄灭特效
	public GameObject yangTiParticle;

	//人物移动的本地坐标
	public RunPositions currentRunPosition;
	
	/// <summary>
	/// Raised by heroMoveController_OnLanding with the surface the hero landed on.
	/// </summary>
	public delegate void OnLandingMoveCameraDelegate(RunPositions runPosition);

	public event OnLandingMoveCameraDelegate OnLandingMoveCamera;

	//距离的字典
	private static Dictionary<string, int> switchFlag = new Dictionary<string, int>(3) {
		{"Road", 0},
		{"Bus", 1},
		{"Station", 2}
	};

	//开畅护盾特效
	public GameObject kaiChangHuDun;

	/// <summary>
	/// Gives the difficulty and lighting id ranges and the boss HP; it must be set through
	/// setBossModel before BossReleaseSkill or BossLightingSkill runs.
	/// </summary>
	private BossModel bossModel;

	public bool isNowBossLevel2;

	/// <summary>
	/// The hurt methods switch this to Die when heroHP falls to zero or below, and each of the
	/// three ignores calls unless it is still Live.
	/// </summary>
	public HeroLiveStatus heroLiveStatus = HeroLiveStatus.Live;

	public Vector3 moveDirection = Vector3.zero;

	public int heroId = 1001;

	/// <summary>
	/// Set in InitHero and FullHp from the hero model's HP, plus one when the clothes grant extra
	/// life.
	/// </summary>
	public int heroHP = 1;

	//更换BossModel
	public void setBossModel(BossModel model) {
		bossModel = model;
	}

	/// <summary>
	/// Registers this instance on the session so other controllers can reach it; the audio source
	/// added here is removed again in OnDestroy.
	/// </summary>
	private void Awake() {
		if(heroAudioSource != null) {
			MusicManager.GetInstance().AddAudioSourceToMusicManager(heroAudioSource);
		}
		
		PlayerSession.getInstance().heroController = this;
		heroMoveController = GetComponent<HeroMoveController>();
		// The session's selected hero overrides the inspector default, before InitHero reads
		// heroId.
		heroId = PlayerSession.getInstance().selectHeroId;
	}

	private void OnDestroy() {
		if(heroAudioSource != null) {
			MusicManager.GetInstance().RemoveAudioSourceFromManager(heroAudioSource);
		}
	}

	/// <summary>
	/// 为什么这样处理呢;
	/// 要我初始化的时候可以通过进入游戏的地方初始化
	/// </summary>
	public void InitHero() {
		//如果没有实例化
		if(heroObject == null) {
			// The first call builds the character: it resolves the clothes id, puts that prefab
			// under heroNode, wires the move controller and its landing event, and sets the
			// starting HP. Later calls keep the model and only restart movement and fade the
			// camera.
			HeroModel heroModel = PlayerSession.getInstance().GetHeroModelById(heroId);
			int clothesid = 0;
			//如果没有选择服装就选择默认的
			if(heroModel.NowSelectClothesId == 0) {
				// A clothes id of 0 means none chosen, so the first entry of the configured
				// clothes list is saved as the selection and also unlocked.
				HeroModel tempHeroModel = ConfigContext.GetInstance().GetHeroByID(heroId);
				//保存新的服装n等于0时的初始服装
				PlayerSession.getInstance().SaveNowHeroSelectClothesId(tempHeroModel.Id, tempHeroModel.getClothesList()[0]);
				clothesid = tempHeroModel.getClothesList()[0];
				//保存新的服装解锁
				PlayerSession.getInstance().SaveClothesIsUnlock(clothesid);
			} else {
				clothesid = heroModel.NowSelectClothesId;
			}

			ClothesModel clothesModel = ConfigContext.GetInstance().GetClothesModelById(clothesid);
			GameObject heroPanfb = GameAssetPool.GetInstance().GetPrefab(clothesModel.getClothesName(), clothesModel.getAssetPass());
			heroObject = GameObjectUtil.InstantiateObject(heroPanfb.transform);
			heroObject.parent = heroNode;
            heroInfo = heroObject.GetComponent<HeroInfo>();
            //获得heroMoveController
            heroMoveController.InitHeroController();
			// Subscribed only while the model is first built; later calls take the else branch, so
			// the handler is never added twice.
			heroMoveController.OnLanding += heroMoveController_OnLanding;

			//自带服装可以获得额外生命
			if(clothesModel.getAddHp() == 1) {
				// Example: a base HP of 3 with clothes whose getAddHp() is 1 starts the run at 4.
				heroHP = PlayerSession.getInstance().GetHeroModelById(heroId).HP + 1;
			} else {
				heroHP = PlayerSession.getInstance().GetHeroModelById(heroId).HP;
			}
		} else {
            // Restart path: movement is reset, following resumes, and the camera fade goes to
            // amount 0 over 0.5 s, with iTween calling displayThisPanel on this GameObject when
            // the fade starts.
            heroMoveController.RestartGamePlay();
			CameraController.Instance.PauseFollow(false);

			//开始游戏可以开启这样的代码
			iTween.CameraFadeTo(
				iTween.Hash(
					"amount", 0f,
					"time", 0.5f,
					"easetype", iTween.EaseType.linear,
					"onstart", "displayThisPanel",//回调函数
					"onstarttarget", gameObject));
		}

		// Both paths reset the model to the node origin and replay the intro coroutine; on restart
		// heroHP is not recomputed here.
		heroObject.localPosition = Vector3.zero;
		StartCoroutine(PlayerPerf()); 
        GamePlayPanelController.getInstance().UpdateHP();
	}

	/// <summary>
	/// Casts a ray straight down from this transform and maps the tag of the hit collider through
	/// switchFlag: Road gives ground, Bus gives bus, Station gives station. No hit, an empty tag or
	/// any other tag leaves currentRunPosition unchanged and raises no event.
	/// </summary>
	private void heroMoveController_OnLanding(Transform characterTransform) {
		RaycastHit hit;
		Ray ray = new Ray(transform.position, -(Vector3.up));
		if(Physics.Raycast(ray, out hit)) {
			string tagName = hit.collider.tag;
			if(!string.IsNullOrEmpty(tagName)) {
				int flag;
				if(switchFlag.TryGetValue(tagName , out flag)) {
					switch(flag) {
						case 0:
							currentRunPosition = RunPositions.ground;
							break;
						case 1:
							currentRunPosition = RunPositions.bus;
							break;
						case 2:
							currentRunPosition = RunPositions.station;
							break;
					}

					if(OnLandingMoveCamera != null) {
						OnLandingMoveCamera(currentRunPosition);
					}
				}
			}
		}
	}

	/// <summary>
	/// xcq is only assigned in PlayerPerf after its half-second wait, so this needs that coroutine
	/// to have reached that point.
	/// </summary>
	public void setXiChengQi(bool active) {
		xcq.setXiChengQiActive(active);
	}

	public void setFaSheQi(bool active) {
		faSheQi.SetActive(active);
	}

	/// <summary>
	/// 人物表现
	/// </summary>
	/// <returns>The perf.</returns>
	IEnumerator PlayerPerf() {
		// Freezes hero actions and places the camera for the intro view; after 0.5 s it caches
		// XiChengQi, moves xichengqiObject under the bone found by name, and resets and hides
		// faSheQi.
		heroMoveController.CloseHeroAction();
		CameraController.Instance.InitCameraPos(camTargetPerf, camTargetOrig);
		yield return new WaitForSeconds(.5f);
		xcq = xichengqiObject.GetComponent<XiChengQi>();
		// GameObject.Find returns the first active object named FlyBone, or null when there is
		// none.
		bone = GameObject.Find("FlyBone");
		xichengqiObject.transform.parent = bone.transform;
		// Gives faSheQi a fixed local pose before hiding it; setFaSheQi(true) later shows it in
		// this pose.
		faSheQi.transform.localPosition = new Vector3(0.03f, 0, 0.096f);
		faSheQi.transform.localRotation = Quaternion.identity;
		faSheQi.gameObject.SetActive(false);
	}

	/// <summary>
	/// Called by name from the iTween onstart callback in InitHero, so the name must match that
	/// string.
	/// </summary>
	private void displayThisPanel() {
		//显示游戏界面
		GamePlayPanelController.getInstance().DisplayPopup(GamePlayPanelController.GamePlayUIPanelEnum.GamePlayPanel);
		GamePlayPanelController.getInstance().DisplayPopup(GamePlayPanelController.GamePlayUIPanelEnum.PausePanel);
	}

	/// <summary>
	/// 播放主角碰撞死亡的音频
	/// </summary>
	public void PlayHpAudio() {
		// Takes a random clip id from the config model of the selected hero and plays it through
		// PlayHeroAudio.
		HeroModel heroModel = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
        AudioClip clip = GameAssetPool.GetInstance().GetAudioClip(heroModel.getRandomAudioId2());
        PlayHeroAudio(clip);
	}

    /// <summary>
    /// 主角主动播放声音
    /// </summary>
    public void PlayHeroAudio(AudioClip clip) {
        // Voice plays only when IsPlayVoice is 1; any other value skips both the stop and the
        // play.
        if(PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1) {
			heroAudioSource.Stop();
			heroAudioSource.PlayOneShot(clip, 1f);
        }
    }

	/// <summary>
	/// Logs and returns null when the field is unset, so callers must handle null.
	/// </summary>
	public Transform getFlyStarPoint() {
		if(flyStarPoint != null) {
			return flyStarPoint;
		} else {
			Debug.Log("flyStarPoint is null");
			return null;
		}
	}
	#region 纸飞机技能
	//人物是否闪烁
	public bool isHeroFlicker;

	/// <summary>
	/// 人物闪烁
	/// </summary>
	public void HeroFlicker() {
		// Starts a 2 s blink: HeroHide and HeroShow reschedule each other every 0.15 s while
		// isHeroFlicker is true, about 13 toggles, and HeroFlickerOver clears the flag and shows
		// the mesh. While the flag is set OnHeroWithHurt ignores hits.
		isHeroFlicker = true;
		HeroHide();
		Invoke("HeroFlickerOver", 2);
	}

	/// <summary>
	/// 人物闪烁结束。
	/// </summary>
	private void HeroFlickerOver() {
		isHeroFlicker = false;
		heroInfo.ShowHeroMeshRender();
	}

	/// <summary>
	/// 设置主角显示.
	/// </summary>
	private void HeroShow() {
		// The flag check ends the loop: once it is cleared, a pending invoke does nothing and
		// schedules nothing more.
		if(isHeroFlicker) {
			heroInfo.ShowHeroMeshRender();
			Invoke("HeroHide", 0.15f);
		}
	}

	/// <summary>
	/// 设置人物隐藏。
	/// </summary>
	private void HeroHide() {
		if(isHeroFlicker) {
			heroInfo.HideHeroMeshRender();
			Invoke("HeroShow", 0.15f);
		}
	}

	public void ChangeHeroPaperAirplaneCollider(bool flag) {

		heroInfo.ChangeAriPlaneCollider(flag);
	}

	//移动时间
	private float t0p = 3;

	/// <summary>
	/// 纸飞机技能开启.
	/// </summary>
	public void PaperAirplaneMoveBack() {
		StartCoroutine(HeroPaperAirplaneMoveBack());
	}

	/// <summary>
	/// Each frame lerps heroNode's local z from its current value toward 0 with t1 / t0p as the
	/// factor, so the motion eases out; at t1 = 1.5 of 3 s the node moves halfway from where it is
	/// to 0.
	/// </summary>
	private IEnumerator HeroPaperAirplaneMoveBack() {
		float t1 = 0;
		while(t1 < t0p) {
			heroNode.localPosition = new Vector3(heroNode.localPosition.x, heroNode.localPosition.y, Mathf.Lerp(heroNode.localPosition.z, 0, t1 / t0p));
			t1 += Time.deltaTime;
			yield return null;
		}
	}

	/// <summary>
	/// 纸飞机技能关闭.
	/// </summary>
	public void PaperAirplaneMoveForward() {
		StartCoroutine(HeroPaperAirplaneMoveForward());
	}

	/// <summary>
	/// Same easing as the backward move, but toward a local z of 2 over the same 3 s.
	/// </summary>
	private IEnumerator HeroPaperAirplaneMoveForward() {
		float t1 = 0;
		while(t1 < t0p) {
			heroNode.localPosition = new Vector3(heroNode.localPosition.x, heroNode.localPosition.y, Mathf.Lerp(heroNode.localPosition.z, 2f, t1 / t0p));
			t1 += Time.deltaTime;
			yield return null;
		}
	}

	//画像机
	public void setHuaXiangJiSkill(bool flag) {
		// Each set method here maps true to SkillActive and false to None; it only changes the
		// flag and starts or stops no effect itself.
		if(flag) {
			huaXiangJiStatus = SkillStatus.SkillActive;
		} else {
			huaXiangJiStatus = SkillStatus.None;
		}
	}

	//纸飞机技能
	public void setPaperAirplaneSkill(bool flag) {
		if(flag) {
			paperAirplaneSkillStatus = SkillStatus.SkillActive;
		} else {
			paperAirplaneSkillStatus = SkillStatus.None;
		}
	}

	//四叶草技能
	public void setInvincibleSkill(bool flag) {
		if(flag) {
			invincibleSkillStatus = SkillStatus.SkillActive;
		} else {
			invincibleSkillStatus = SkillStatus.None;
		}
	}

	//吸铁石技能
	public void setMagnetSkill(bool flag) {
		if(flag) {
			magentSkillStatus = SkillStatus.SkillActive;
		} else {
			magentSkillStatus = SkillStatus.None;
		}
	}

	//超级吸铁石技能
	public void setSuperMagnetSkill(bool flag) {
		if(flag) {
			superMagnetSkillStatus = SkillStatus.SkillActive;
		} else {
			superMagnetSkillStatus = SkillStatus.None;
		}
	}

	//加速技能
	public void setClockWorkSkill(bool flag) {
		if(flag) {
			colockWorkSkillStatus = SkillStatus.SkillActive;
		} else {
			colockWorkSkillStatus = SkillStatus.None;
		}
	}

	//护盾技能
	public void setShieldSkill(bool flag) {
		if(flag) {
			shieldSkillStatus = SkillStatus.SkillActive;
		} else {
			shieldSkillStatus = SkillStatus.None;
		}
	}

	//翅膀技能
	public void setWingSkill(bool flag) {
		if(flag) {
			wingSkillStatus = SkillStatus.SkillActive;
		} else {
			wingSkillStatus = SkillStatus.None;
		}
	}

	//跳板技能
	public void setJumpBoard(bool flag) {
		if(flag) {
			jumpBoardStatus = SkillStatus.SkillActive;
		} else {
			jumpBoardStatus = SkillStatus.None;
		}
	}

	//飞行器技能
	public void setFlyCraftStatus(bool flag) {
		if(flag) {
			flyCraftStatus = SkillStatus.SkillActive;
		} else {
			flyCraftStatus = SkillStatus.None;
		}
	}

	public void setWoNiuStatus(bool flag) {
		if(flag) {
			woNiuStatus = SkillStatus.SkillActive;
		} else {
			woNiuStatus = SkillStatus.None;
		}
	}

	/// <summary>
	/// 播放加速特效
	/// </summary>
	public void playJiaSuEffect(bool isPlay) {
		// Switches every object in jiasuEffect; an empty array does nothing.
		for(int i = 0; i < jiasuEffect.Length; i++) {
			jiasuEffect[i].SetActive(isPlay);
		}
	}

	/// <summary>
	/// Creates the WoNiu item under skillNode for lifeTime seconds and lifts heroNode onto it. The
	/// flicker flag is set at once, so hits are ignored, and HeroHide is scheduled for lifeTime -
	/// 1: with 5 s the blink starts at 4 s and runs until StopZaiJuSkill calls HeroFlickerOver.
	/// </summary>
	public void StartZaiJuSkill(float lifeTime) {
        ItemModel item = ConfigContext.GetInstance().GetItemById(GameAssetPool.WoNiuItemId);
		PlayerSession.getInstance().itemController.CreateWoNiu(item, skillNode, lifeTime);
		heroNode.transform.localPosition = new Vector3(0, 0.9f, 0.03f);
		isHeroFlicker = true;
		Invoke("HeroHide", lifeTime - 1);
	}

    /// <summary>
    /// Puts heroNode back at the origin and ends the flicker, which shows the mesh again.
    /// </summary>
    public void StopZaiJuSkill() {
        PlayerSession.getInstance().itemController.DestroyZaiJu(GameAssetPool.WoNiuSkillId);
        heroNode.transform.localPosition = Vector3.zero;
        HeroFlickerOver();
    }

	#endregion

	#region Boss技能
	/// <summary>
	/// boss触发接口
	/// </summary>
	public void TriggerBoss(Vector3 position) {
		// Reuses the boss object when its stamped id matches bossId, replaces it when the id
		// differs, and creates it on first use; it then sets the yaw from the hero's world
		// direction and restarts the approach.
		gameType = GameTypeEnum.Boss;
		GamePlayPanelController.getInstance().ShowDialogueText(32006);
		bossController.setBossPosition(position);

		if(bossObject == null) {
			HeroModel bossModel = ConfigContext.GetInstance().GetHeroByID(bossId);

			GameObject bossPrefab = GameAssetPool.GetInstance().GetPrefab(bossModel.Name, bossModel.getAssetPath());
			bossObject = GameObjectUtil.InstantiateObject(bossPrefab.transform);
			// The stamped id is what lets a later call notice a changed bossId.
			bossObject.GetComponent<HeroInfo>().Id = bossId;
			bossObject.parent = bossNode;
		} else if(bossObject.GetComponent<HeroInfo>().Id != bossId) {
			Destroy(bossObject.gameObject);
			HeroModel bossModel = ConfigContext.GetInstance().GetHeroByID(bossId);

			GameObject bossPrefab = GameAssetPool.GetInstance().GetPrefab(bossModel.Name, bossModel.getAssetPath());
			bossObject = GameObjectUtil.InstantiateObject(bossPrefab.transform);
			bossObject.GetComponent<HeroInfo>().Id = bossId;
			bossObject.parent = bossNode;
		}

		//startposition转换方向
		switch(heroMoveController.getHeroWorldDirection()) {
			case HeroWorldDirection.Forward:
				turnRightRoration = 180;
				break;

			case HeroWorldDirection.Right:
				turnRightRoration = 270;
				break;

			case HeroWorldDirection.Back:
				turnRightRoration = 0;
				break;

			case HeroWorldDirection.Left:
				turnRightRoration = 90;
				break;
			// An unlisted direction keeps the yaw from the previous boss trigger.
			default:
				break;
		}

		bossObject.transform.rotation = Quaternion.Euler(0, turnRightRoration, 0);
		bossObject.transform.localPosition = Vector3.zero;
		bossObject.gameObject.SetActive(true);
		// StopCoroutine with a name only stops coroutines started by name, so both calls use the
		// string; this keeps a single approach loop running.
		StopCoroutine("BossComeMove");
		StartCoroutine("BossComeMove", bossPosition.position);
	}

	/// <summary>
	/// boss走的过程
	/// </summary>
	/// <returns>The come move.</returns>
	/// <param name="wantedPosition">Wanted position.</param>
	IEnumerator BossComeMove(Vector3 wantedPosition) {
		// The lerp starts from the current position each step, so the approach eases out. time
		// grows by a fixed 0.02 per frame, not by deltaTime, so it takes 25 frames whatever the
		// frame rate; BossReleaseSkill follows 0.7 s later.
		var time = 0.0f;
		var spentTime = 0.5f;

		//boss移动之后的位置矫正
		while(time < spentTime) {
			bossObject.gameObject.transform.position = Vector3.Lerp(bossObject.gameObject.transform.position, wantedPosition, time / spentTime);
			time += 0.02f;

			yield return null;
		}
		CancelInvoke("BossReleaseSkill");
		Invoke("BossReleaseSkill", 0.7f);
	}

	//更新boss的位置方法
	void updateBossPosition() {
		Invoke("BossReleaseSkill", 0.7f);
	}

	//boss和主角怎么生成物体,在运行的时候可能才知道boss的位置信息
	public void BossReleaseSkill() {

		// Clears the second-phase flag, then gathers one BossDiffcultModel for each id from the
		// start to the end difficulty id inclusive: ids 5 to 7 give three entries, and a start
		// above the end gives an empty list. The throw skill is then triggered with the boss
		// object as owner.
		isNowBossLevel2 = false;

		List<BossDiffcultModel> bossDiffcultModelList = new List<BossDiffcultModel>();
		for(int i = bossModel.getStartDiffcultId(), j = bossModel.getEndDiffcultId(); i <= j; i++) {
			//根据id来生成道具
			BossDiffcultModel bossDiffcultModel = ConfigContext.GetInstance().GetBossDiffcultById(i);
			bossDiffcultModelList.Add(bossDiffcultModel);
		}
		//boss扔喷火瓶技能
		SkillModel skillModel = ConfigContext.GetInstance().GetSkillById(GameAssetPool.BossThrowItemId);
		skillModel.setOwner(bossObject);
		skillModel.setEffectParent(bossObject);
		skillModel.setBossDiffcultModelList(bossDiffcultModelList);
		skillModel.setBossId(bossId);
		PlayerSession.getInstance().skillController.OnSkillTrigger(skillModel);
	}

	//boss的第二种情况
	public void BossWarLevel2() {
		// Marks the second phase and schedules BossLightingSkill after 0.3 s; cancelling first
		// leaves only one call pending when this runs again.
		isNowBossLevel2 = true;

		GamePlayPanelController.getInstance().FlashEffect(false);
		GamePlayPanelController.getInstance().FlashEffect(true);

		CancelInvoke("BossLightingSkill");
		Invoke("BossLightingSkill", 0.3f);
	}

	//boss打的闪电
	public void BossLightingSkill() {
		// Shows the launcher, resets the session boss HP from the boss model and shows the HP bar,
		// then builds the lighting id list in the same inclusive way and triggers the lighting
		// skill.
		setFaSheQi(true);
		PlayerSession.getInstance().BossHp = bossModel.getBossHp();
		GamePlayPanelController.getInstance().ShowBossHpOrNot(true);

		List<BossDiffcultModel> bossDiffcultModelList = new List<BossDiffcultModel>();
		for(int i = bossModel.getStartLightingId(), j = bossModel.getEndLightingId(); i <= j; i++) {
			//根据id来生成道具
			BossDiffcultModel bossDiffcultModel = ConfigContext.GetInstance().GetBossDiffcultById(i);
			bossDiffcultModelList.Add(bossDiffcultModel);
		}
		//生成闪电
		SkillModel skillModel = ConfigContext.GetInstance().GetSkillById(GameAssetPool.BossLightingId);
		skillModel.setOwner(bossObject);
		skillModel.setEffectParent(bossObject);
		skillModel.setBossDiffcultModelList(bossDiffcultModelList);
		skillModel.setBossId(bossId);
		PlayerSession.getInstance().skillController.OnSkillTrigger(skillModel);
	}

	//boss战斗结束
	public void BossWarFinish() {
		// This local bossModel is a config HeroModel used for the voice clip, and it hides the
		// BossModel field inside this method.
		HeroModel bossModel = ConfigContext.GetInstance().GetHeroByID(bossId);
		int audioId3 = bossModel.getRandomAudioId3();
		AudioClip audioClip = GameAssetPool.GetInstance().GetAudioClip(audioId3);
		MusicManager.GetInstance().PlayAudio(audioClip);

		//只有是无尽潜游播放才
		if(PlayerSession.getInstance().NowActivityId == 0) {
			//展示boss战斗的任务
			DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.BossWarType, DailyQuestType.BossWarType_Htl, 1);
		}
		//重置gametype
		gameType = GameTypeEnum.Normal;
		// Resets boss state: the controller ends the fight, items tied to bossId are destroyed,
		// and the map leaves boss mode and drops the boss prize.
		bossController.BossWarFinish();
		PlayerSession.getInstance().itemController.DestroyItemsByBossId(bossId);
		//设置非boss游戏
		PlayerSession.getInstance().mapController.ChangeBossWarType(BossWarEnum.NoBossWar);
		PlayerSession.getInstance().mapController.DeleteBossPrize();


        // An active activity takes precedence, and the risk-level branch is then not checked; when
        // both ids are 0 nothing more is scheduled.
        if(PlayerSession.getInstance().NowActivityId != 0) {
            Invoke("ActivityBossWarFinish", 1);

        } else if(RiskLevelController.GetInstance().NowRiskLevelId != 0) {
            CancelInvoke("RiskLevelBossWarFinish");
			Invoke("RiskLevelBossWarFinish", 1);
        }

		setFaSheQi(false);
		GamePlayPanelController.getInstance().ShowBossHpOrNot(false);
	}

	private void ActivityBossWarFinish() {
		ActivityController.GetInstance().EndActivity();
    }

	/// <summary>
	/// Runs 1 s after BossWarFinish, and the popup follows 2 s later, 3 s after the fight ends.
	/// </summary>
	private void RiskLevelBossWarFinish() {
		//显示弹窗
		RiskLevelController.GetInstance().RiskLevelFinish();
		CancelInvoke("ShowPop");
		Invoke("ShowPop", 2);
	}

	private void ShowPop() {
		PlayerSession.getInstance().IsShowUIPanel = false;
		PopViewGamePlayControl.getInstance().ShowRiskLevelPop();
	}
	#endregion

	/// <summary>
	/// 碰撞到收集物体和黑洞的方法。
	/// </summary>
	/// <param name="other">Other.</param>
	void OnTriggerEnter(Collider other) {
        // Each pickup tag maps to one skill id. Magnet and shield also set session flags and add 1
        // to the risk-level counter when the current risk level collects that item, and wing moves
        // the camera to the air position first. Other tags are ignored.
        if(other.CompareTag(PAPERAIRPLANE)) {
			ReleaseSkill(GameAssetPool.PaperAirplaneSkillId);
		}
		if(other.CompareTag(MAGNET)) {
			PlayerSession.getInstance().IsGetMagent = true;
			ReleaseSkill(GameAssetPool.MangetSkillId);
			if(RiskLevelController.GetInstance().nowRiskLevelType == RiskLevelType.CollectionItem_Manget) {
				RiskLevelController.GetInstance().AddValueCount(1);
			}
		}
		if(other.CompareTag(INVINCIBLE)) {
			ReleaseSkill(GameAssetPool.InvincibleSkillId);
		}
		if(other.CompareTag(SHIELD)) {
			PlayerSession.getInstance().IsGetShield = true;
			ReleaseSkill(GameAssetPool.ShieldSkillId);
			if(RiskLevelController.GetInstance().nowRiskLevelType == RiskLevelType.CollectionItem_Shield) {
				RiskLevelController.GetInstance().AddValueCount(1);
			}
		}
		if(other.CompareTag(WING)) {
			PlayerSession.getInstance().IsGetWing = true;
			heroMoveController.NotifyMoveCamera(RunPositions.air);
			ReleaseSkill(GameAssetPool.WingSkillId);
		}
	}

	/// <summary>
	/// Every overload looks up the config SkillModel, makes skillNode its owner, sets the position
	/// and effectNode as effect parent, and hands it to the skill controller; this form uses the
	/// zero vector as position.
	/// </summary>
	public void ReleaseSkill(int skillId) {
		ReleaseSkill(skillId, Vector3.zero);
	}

	public void ReleaseSkill(int skillId, Vector3 position) {
		SkillModel skillModel = ConfigContext.GetInstance().GetSkillById(skillId);
		skillModel.setOwner(skillNode);//技能的碰撞盒
		skillModel.setPositionSkill(position);
		skillModel.setEffectParent(effectNode);
		PlayerSession.getInstance().skillController.OnSkillTrigger(skillModel);
	}

	public void ReleaseSkill(int skillId, Vector3 position, int audioId) {
		SkillModel skillModel = ConfigContext.GetInstance().GetSkillById(skillId);
		// The id becomes its decimal string, so 42 gives "42".
		skillModel.setAudio(audioId + "");
		skillModel.setOwner(skillNode);//技能的碰撞盒
		skillModel.setPositionSkill(position);
		skillModel.setEffectParent(effectNode);
		PlayerSession.getInstance().skillController.OnSkillTrigger(skillModel);
	}

	/// <summary>
	/// 角色成功的动作
	/// </summary>
	public void PlayVictoryAnimation() {

		// In the ChengYuShouJi activity, while the collection is not complete, the hero is stopped
		// and plays the forward impact animation in place of the victory animation.
		if(ActivityController.GetInstance().type == ActivityTypeEnum.ChengYuShouJi &&
		   !PlayerSession.getInstance().GetChengYuCollectionStatue()) {
			PlayerSession.getInstance().heroMoveController.StopMove();
			heroMoveController.playImpactForwardAnimation();
		} else {
			heroMoveController.playVactoryAnimation();
		}
	}

	/// <summary>
	/// 角色碰到障碍物的动作
	/// </summary>
	public void OnHeroWithHurt(int hurtValue) {
		// A flickering hero ignores hits entirely, which gives the 2 s grace after each hit that
		// does not kill.
		if(isHeroFlicker) {
			return;
		}
		// Wing, invincible, paper airplane and WoNiu make the hero immune. Otherwise the shield,
		// then the opening shield, each absorbs one hit before HP is touched.
		if (heroLiveStatus == HeroLiveStatus.Live 
			&& wingSkillStatus != SkillStatus.SkillActive  //翅膀
			&& invincibleSkillStatus != SkillStatus.SkillActive  //无敌
			&& paperAirplaneSkillStatus != SkillStatus.SkillActive //纸飞机
		    && woNiuStatus != SkillStatus.SkillActive)
        {
			if(shieldSkillStatus == SkillStatus.SkillActive)
			{
				setShieldSkill(false);
				PlayerSession.getInstance().skillController.StopSkillEffect(SkillTypeEnum.Shield);
				PlayerSession.getInstance().ShieldDisappeared = true;
				return;
			}
			
			if(kaiCHangHuDunStatus == SkillStatus.SkillActive) {
				HideKaiChangHuDun();
				return;
			}
			
			//碰撞到障碍物启动人物受伤害动画.
            PlayHpAudio();
			// Example: with HP 2 and hurtValue 1 the hero keeps 1, flickers and the chaser catch
			// runs; with HP 1 it falls to 0 and the run ends.
			heroHP = heroHP - hurtValue;
			GamePlayPanelController.getInstance().UpdateHP();
			if(heroHP <= 0) {
				setXiChengQi(false);
				setMagnetSkill(false);
				setSuperMagnetSkill(false);
				heroLiveStatus = HeroLiveStatus.Die;

				// true keeps the effect on, since no hide is scheduled in the loop case.
				PlayerDianWenTeXiao(true);
				SwitchToDie();
				
			} else {
				
				HeroFlicker();
				PlayerDianWenTeXiao(false);
				HTLCatch();
			}
		}
	}

	//主角必须碰到障碍物致死
	public void OnHeroMustWithHurt(int hurtValue) {
		// Ignores flicker, skills and shields. A killing hit uses the fall death and logs the run
		// distance; any other hit only updates HP, with no flicker.
		if(heroLiveStatus == HeroLiveStatus.Live) {
			heroHP = heroHP - hurtValue;
			GamePlayPanelController.getInstance().UpdateHP();
			if(heroHP <= 0) {
				setXiChengQi(false);
				heroLiveStatus = HeroLiveStatus.Die;

				SwitchFallToDie();

				DataEyeEvent.GetInstance().EndlessLevelRunDistanceDistribute(PlayerSession.getInstance().PlayDistance);
			}
		}
	}

	public void OnHeroMustDeadWithWall() {
		if(heroLiveStatus == HeroLiveStatus.Live) {
			// HP is forced to -1, so the check below always passes; the chaser object is hidden
			// and an opening shield is cleared as well.
			HTLController.main.gameObject.SetActive(false);
			heroHP = -1;
			GamePlayPanelController.getInstance().UpdateHP();

			if(heroHP <= 0) {
				setXiChengQi(false);
				heroLiveStatus = HeroLiveStatus.Die;

				if(kaiCHangHuDunStatus == SkillStatus.SkillActive) {
					HideKaiChangHuDun();
				}

				SwitchColliderWallToDie();

				DataEyeEvent.GetInstance().EndlessLevelRunDistanceDistribute(PlayerSession.getInstance().PlayDistance);
			}
		}
	}

	/// <summary>
	/// 删掉Boss子弹
	/// </summary>
	public void DistroyBossItem() {
		if(gameType == GameTypeEnum.Boss) {
			PlayerSession.getInstance().itemController.DestroyItemsByBossId(bossId);
		}
	}

	/// <summary>
	/// 给角色加红心
	/// </summary>
	public void AddHp() {
		// The cap is the base HP without the clothes bonus: with base 3, a hero at 3, or at 4 from
		// clothes, gains nothing.
		if(heroHP < PlayerSession.getInstance().GetHeroModelById(heroId).HP) {
			heroHP++;
			GamePlayPanelController.getInstance().UpdateHP();
		} else {
			return;
		}
	}

	/// <summary>
	/// 将角色生命值设为最大值
	/// </summary>
	public void FullHp() {
		// Refills only when HP is zero or below, using the same base plus clothes rule as
		// InitHero; a living hero is left as is.
		if(heroHP <= 0) {
			HeroModel tempHeroModel = PlayerSession.getInstance().GetHeroModelById(heroId);
			ClothesModel cm = ConfigContext.GetInstance().GetClothesModelById(tempHeroModel.NowSelectClothesId);
			//自带服装可以获得额外生命
			if(cm.getAddHp() == 1) {
				heroHP = PlayerSession.getInstance().GetHeroModelById(heroId).HP + 1;
			} else {
				heroHP = PlayerSession.getInstance().GetHeroModelById(heroId).HP;
			}

			GamePlayPanelController.getInstance().UpdateHP();
		} else {
			return;
		}
	}

	/// <summary>
	/// 切换到死亡状态。
	/// </summary>
	public void SwitchToDie() {
		// Logs the distance, stops every coroutine on this component, including the paper-airplane
		// moves and the boss approach, freezes movement and ends the game.
		DataEyeEvent.GetInstance().EndlessLevelRunDistanceDistribute(PlayerSession.getInstance().PlayDistance);

		StopAllCoroutines();
		heroMoveController.CloseHeroAction();
		heroMoveController.StopMove();
		GamePlay.main.GameOver();
		// An airborne hero also plays the off-ground impact before the chosen death animation.
		if(!heroMoveController.heroCharacterController.isGrounded) {
			heroMoveController.playImpactOfftheGround();
		}

		// The chaser path runs only in the endless mode (NowActivityId 0) during a normal run: the
		// hero falls forward and HTLAction follows 0.5 s later. Otherwise the backward impact
		// plays.
		CameraController.Instance.cameraPoint.setCameraMoveType(CameraMoveType.Arc);
        //在无尽潜游中才会触发哈利的追逐，在其他游戏中为撞击障碍物死亡
        if(PlayerSession.getInstance().NowActivityId == 0 && gameType == GameTypeEnum.Normal) {
            heroMoveController.playImpactForwardAnimation();
			Invoke("HTLAction",0.5f);
		} else {
			heroMoveController.playImpactBackAnimation();
		}
	}

	//先调用HeroController的SwitchToDie方法
	//0.5s后执行哈利捕获主角的动作（异常动作）
	public void HTLAction() {
		HTLController.main.ResetHTLRun();
	}

	//角色受后，跳跃，区分是
	public void HTLCatch() {
		// Only in the endless mode with no boss war (bossWar 0) is the chaser shown and sent to
		// catch the hero.
		if(PlayerSession.getInstance().NowActivityId == 0 && PlayerSession.getInstance().mapController.bossWar == 0) {
			HTLController.main.gameObject.SetActive(true);
			HTLController.main.HarryCatch();
		}
	}

	/// <summary>
	/// 切换到下落死亡状态。
	/// </summary>
	public void SwitchFallToDie() {
		// Same shutdown as SwitchToDie without the distance log, camera arc or chaser; the caller
		// logs the distance itself.
		StopAllCoroutines();
		heroMoveController.CloseHeroAction();
		heroMoveController.StopMove();
		GamePlay.main.GameOver();
		heroMoveController.playImpactFallDieAnimation();
	}

	/// <summary>
	/// 切换到撞到墙壁死亡状态。
	/// </summary>
	public void SwitchColliderWallToDie() {
		StopAllCoroutines();
		heroMoveController.CloseHeroAction();
		heroMoveController.StopMove();
		GamePlay.main.GameOver();
		heroMoveController.playImpactFlyAnimation();
	}

	/// <summary>
	/// 增大跳起高度
	/// </summary>
	public void AlertCharacterController() {
		// Only the radius of the CharacterController on this GameObject changes, to 20.
		CharacterController cc = gameObject.GetComponent<CharacterController>();
		cc.radius = 20f;
	}

	/// <summary>
	/// Nothing happens outside boss fights or when no particle is assigned. false hides it after 1
	/// s and cancels any earlier pending hide, so the timer restarts; true leaves it on until
	/// HideDianWen runs.
	/// </summary>
	public void PlayerDianWenTeXiao(bool isLoop) {
		//只有是boss战斗才播放受伤效果
		if(gameType == GameTypeEnum.Boss && dianWenParticle != null) {
			dianWenParticle.SetActive(true);
			if(!isLoop) {
				CancelInvoke("HideDianWen");
				Invoke("HideDianWen", 1f);
			}
		}
	}
	public void HideDianWen() {
		dianWenParticle.SetActive(false);
	}

	public void PlayYangTiParticle() {
		// Switching off and then on restarts the effect when it is already showing, and the 0.5 s
		// hide timer restarts in the same way.
		yangTiParticle.SetActive(false);
		yangTiParticle.SetActive(true);
		CancelInvoke("StopYangTiParticle");
		Invoke("StopYangTiParticle", 0.5f);
	}

	private void StopYangTiParticle() {
		yangTiParticle.SetActive(false);
	}

	/// <summary>
	/// Sets the opening shield flag so the next hit in OnHeroWithHurt uses it up. Its AudioSource
	/// is enabled only when voice is on, and nothing here disables it again.
	/// </summary>
	public void ShowKaiChangHuDun() {
		kaiCHangHuDunStatus = SkillStatus.SkillActive;
		kaiChangHuDun.SetActive(true);
		//主角说话
		if(PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1) {
	        kaiChangHuDun.GetComponent<AudioSource>().enabled = true;
        }
	}

    /// <summary>
    /// Clears the flag and hides the object; a hit that uses up the shield and the wall death both
    /// call this.
    /// </summary>
    public void HideKaiChangHuDun() {
		kaiCHangHuDunStatus = SkillStatus.None;
		kaiChangHuDun.SetActive(false);
	}
}
