/*
 * Manages the menu scene's UI panels. Each panel is created from a prefab the first time it is
 * requested, parented under panelParent and cached by UIPanelEnum, and it plays an entrance or
 * exit animation chosen by the shared effect field. DisplayPopup and HidePopup wrap ShowPanel and
 * HidePanel with the isNowUIActive flag, so only one popup opens through them at a time, and they
 * force the RotationScale effect. When a popup is first shown with a start position, that position
 * is remembered so hiding shrinks it back to the same spot. Start also consumes flags from
 * RiskLevelController to reopen the challenge or next-level view, and Update and the application
 * callbacks save the player session on Android.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanelController : MonoBehaviour
{
	/// <summary>
	/// Set in Awake. getInstance returns null until a PanelController has awoken, and the last one
	/// to awake replaces any earlier one.
	/// </summary>
	private static PanelController instance = null;

	/// <summary>
	/// True from a DisplayPopup call that got past its guard until HidePopup runs; while it is
	/// true, every DisplayPopup call is refused with false. ShowPanel and HidePanel neither read
	/// nor change it.
	/// </summary>
	private bool isNowUIActive = false;

	/// <summary>
	/// Each value selects one prefab in CreateGameObject and is the key of panelDic and
	/// startPositionsDic.
	/// </summary>
	public enum UIPanelEnum
	{
		MainMenuPanel,
		ToolsMenuPanel,
		AwardMenuPanel,
		UpgradeMenuPanel,
		NoticeMenuPanel,
		MusicMenuPanel,
		RechargeMenuPanel,
		ActivityMenuPanel,
		DutyMenuPanel,
		LuckDrawMenuPanel,
		BargainGiftMenuPanel,
		HelpAndNoticePanel,
		RankListPanel,
		PlayerInfoPanel,
		RestNickName,
		CunZhangZhuFuPanel,
		ChallengePanel
	}

	public enum PanelEffectEnum
	{
		None,
		LeftFlyIn,
		RightFlyIn,
		TopFlyIn,
		BottomFlyIn,
		RotationScale
	}

	/// <summary>
	/// Read by both ShowEffect and DespearEffect, so a panel hides with whatever effect is current
	/// at hide time, not necessarily the one it was shown with.
	/// </summary>
	public PanelController.PanelEffectEnum effect = PanelController.PanelEffectEnum.RotationScale;

	/// <summary>
	/// Cache of instantiated panels. An entry is added the first time a type is shown and is not
	/// removed here, so later shows reuse the same object.
	/// </summary>
	private Dictionary<PanelController.UIPanelEnum, GameObject> panelDic;

	/// <summary>
	/// Start position per panel type, stored only when the panel is first created through the
	/// positional ShowPanel. HidePanel uses its presence to pick the shrink-to-start-position exit.
	/// </summary>
	private Dictionary<PanelController.UIPanelEnum, Vector3> startPositionsDic;

	public Transform panelParent;

	public GameObject mainMenuPrefab;

	private GameObject toolsMenuPrefab;

	private GameObject awardMenuPrefab;

	private GameObject upgradeMenuPrefab;

	private GameObject noticeMenuPrefab;

	private GameObject musicMenuPrefab;

	private GameObject rechargeMenuPrefab;

	private GameObject activityMenuPrefab;

	private GameObject dutyMenuPrefab;

	private GameObject luckDrawMenuPrefab;

	private GameObject bargainGiftMenuPrefab;

	private GameObject helpAndNoticePrefab;

	private GameObject rankListPrefab;

	public GameObject blackBackGroundSprite;

	private GameObject playerInfoPrefab;

	private GameObject resetNickNamePrefab;

	private GameObject cunZhangZhuFuPrefab;

	public GameObject challengePrefab;

	/// <summary>
	/// Distance in local units that the fly effects start from or travel to. For example, LeftFlyIn
	/// on a panel at x = 0 starts it at x = -1000 and moves it back to 0.
	/// </summary>
	private float offFly = 1000f;

	/// <summary>
	/// Red, 20-point text with no background, built in Awake.
	/// </summary>
	private GUIStyle myGUIStyle;

	public static PanelController getInstance()
	{
		return PanelController.instance;
	}

	public void HideBlackBackGround()
	{
		this.blackBackGroundSprite.SetActive(false);
	}

	public void ShowBlackBackGround()
	{
		this.blackBackGroundSprite.SetActive(true);
	}

	/// <summary>
	/// Returns false without showing anything if a popup is already open. Otherwise it marks one
	/// open and returns ShowPanel's result; the flag stays set even if that result is false, until
	/// HidePopup clears it.
	/// </summary>
	public bool DisplayPopup(PanelController.UIPanelEnum type)
	{
		if (this.isNowUIActive)
		{
			return false;
		}
		this.isNowUIActive = true;
		this.effect = PanelController.PanelEffectEnum.RotationScale;
		return this.ShowPanel(type);
	}

	/// <summary>
	/// Same guard, but the panel scales up from startPosition, which is recorded for the matching
	/// hide when the panel is created here.
	/// </summary>
	public bool DisplayPopup(PanelController.UIPanelEnum type, Vector3 startPosition)
	{
		if (this.isNowUIActive)
		{
			return false;
		}
		this.isNowUIActive = true;
		this.effect = PanelController.PanelEffectEnum.RotationScale;
		return this.ShowPanel(type, startPosition);
	}

	/// <summary>
	/// Clears the popup flag whatever type is passed, then hides that panel.
	/// </summary>
	public void HidePopup(PanelController.UIPanelEnum type)
	{
		this.isNowUIActive = false;
		this.HidePanel(type);
	}

	private void Awake()
	{
		PanelController.instance = this;
		this.panelDic = new Dictionary<PanelController.UIPanelEnum, GameObject>();
		this.startPositionsDic = new Dictionary<PanelController.UIPanelEnum, Vector3>();
		// -1 is SleepTimeout.NeverSleep, so the device screen does not dim while this scene runs.
		Screen.sleepTimeout = -1;
		this.myGUIStyle = new GUIStyle();
		this.myGUIStyle.normal.background = null;
		this.myGUIStyle.normal.textColor = new Color(1f, 0f, 0f);
		this.myGUIStyle.fontSize = 20;
	}

	private void Start()
	{
		// The main menu is shown first, using whatever value the effect field holds at this point.
		this.ShowPanel(PanelController.UIPanelEnum.MainMenuPanel);
		// Each flag is cleared before acting on it, so a return to the menu triggers the challenge
		// panel or the next-level popup only once.
		if (RiskLevelController.GetInstance().isFromGameplayToMenu)
		{
			RiskLevelController.GetInstance().isFromGameplayToMenu = false;
			this.ShowPanel(PanelController.UIPanelEnum.ChallengePanel);
			this.ShowBlackBackGround();
		}
		if (RiskLevelController.GetInstance().isNextLevel)
		{
			RiskLevelController.GetInstance().isNextLevel = false;
			// Both the config model and the player session's model for the same level id go to
			// RiskLevelMap, and the id is reset to 0 afterwards.
			RiskLevelModel riskLevelModelById = ConfigContext.GetInstance().GetRiskLevelModelById(RiskLevelController.GetInstance().nextRiskLevelId);
			RiskLevelModel riskLevelModelById2 = PlayerSession.getInstance().GetRiskLevelModelById(RiskLevelController.GetInstance().nextRiskLevelId);
			RiskLevelMap.GetInstance().OpenRiskLevelPopByDelete(riskLevelModelById, riskLevelModelById2);
			RiskLevelController.GetInstance().nextRiskLevelId = 0;
		}
		this.playBGM();
	}

	/// <summary>
	/// Loading music plays while IsStartGameClickPop is set, and home music plays otherwise.
	/// </summary>
	private void playBGM()
	{
		if (PlayerSession.getInstance().IsStartGameClickPop)
		{
			MusicManager.GetInstance().ChangeBGMusic(BGMType.LoadingBGM);
		}
		else
		{
			MusicManager.GetInstance().ChangeBGMusic(BGMType.HomeBGM);
		}
	}

	/// <summary>
	/// Returns false when the panel was never created. A recorded start position (anything other
	/// than the (0, 0, -2000) marker returned by GetGameObjectPoistion) selects the positional
	/// exit; otherwise the effect-based exit runs.
	/// </summary>
	public bool HidePanel(PanelController.UIPanelEnum type)
	{
		GameObject gameObject = this.GetGameObject(type);
		Vector3 gameObjectPoistion = this.GetGameObjectPoistion(type);
		if (gameObject != null)
		{
			if (gameObjectPoistion != new Vector3(0f, 0f, -2000f))
			{
				this.DespearEffect(gameObject, gameObjectPoistion);
			}
			else
			{
				this.DespearEffect(gameObject);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true when the panel exists or was created, and false if CreateGameObject produced
	/// null. An existing panel is deactivated first, so ShowEffect's SetActive(true) re-enables it
	/// after its transform is reset.
	/// </summary>
	public bool ShowPanel(PanelController.UIPanelEnum type)
	{
		GameObject gameObject = this.GetGameObject(type);
		if (gameObject != null)
		{
			gameObject.SetActive(false);
			this.ShowEffect(gameObject);
			return true;
		}
		GameObject gameObject2 = this.CreateGameObject(type);
		if (gameObject2 != null)
		{
			gameObject2.SetActive(false);
			// Setting transform.parent keeps the world position, so the instance's local position
			// is saved and reapplied after reparenting. Scale is reset to one so the parent does
			// not stretch the panel.
			Vector3 localPosition = gameObject2.transform.localPosition;
			gameObject2.transform.parent = this.panelParent;
			gameObject2.transform.localPosition = localPosition;
			gameObject2.transform.localScale = Vector3.one;
			this.ShowEffect(gameObject2);
			// Cached only after the effect starts, and the indexer overwrites any existing entry.
			this.panelDic[type] = gameObject2;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Mirrors the public ShowPanel. Reusing a cached panel does not update its stored start
	/// position; only first creation records it.
	/// </summary>
	private bool ShowPanel(PanelController.UIPanelEnum type, Vector3 startPosition)
	{
		GameObject gameObject = this.GetGameObject(type);
		if (gameObject != null)
		{
			gameObject.SetActive(false);
			this.ShowEffect(gameObject, startPosition);
			return true;
		}
		GameObject gameObject2 = this.CreateGameObject(type);
		if (gameObject2 != null)
		{
			gameObject2.SetActive(false);
			Vector3 localPosition = gameObject2.transform.localPosition;
			gameObject2.transform.parent = this.panelParent;
			gameObject2.transform.localPosition = localPosition;
			gameObject2.transform.localScale = Vector3.one;
			this.ShowEffect(gameObject2, startPosition);
			this.panelDic[type] = gameObject2;
			this.startPositionsDic[type] = startPosition;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Linear scan that matches a key lookup, returning null when the type has not been created.
	/// </summary>
	private GameObject GetGameObject(PanelController.UIPanelEnum type)
	{
		foreach (KeyValuePair<PanelController.UIPanelEnum, GameObject> current in this.panelDic)
		{
			if (current.Key.Equals(type))
			{
				return current.Value;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns (0, 0, -2000) when no start position was recorded, and HidePanel treats exactly that
	/// value as none.
	/// </summary>
	private Vector3 GetGameObjectPoistion(PanelController.UIPanelEnum type)
	{
		foreach (KeyValuePair<PanelController.UIPanelEnum, Vector3> current in this.startPositionsDic)
		{
			if (current.Key.Equals(type))
			{
				return current.Value;
			}
		}
		return new Vector3(0f, 0f, -2000f);
	}

	/// <summary>
	/// Returns a new instance of the prefab field matching the type, or null for a value with no
	/// case.
	/// </summary>
	private GameObject CreateGameObject(PanelController.UIPanelEnum type)
	{
		GameObject result = null;
		switch (type)
		{
		case PanelController.UIPanelEnum.MainMenuPanel:
			result = (UnityEngine.Object.Instantiate(this.mainMenuPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.ToolsMenuPanel:
			result = (UnityEngine.Object.Instantiate(this.toolsMenuPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.AwardMenuPanel:
			result = (UnityEngine.Object.Instantiate(this.awardMenuPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.UpgradeMenuPanel:
			result = (UnityEngine.Object.Instantiate(this.upgradeMenuPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.NoticeMenuPanel:
			result = (UnityEngine.Object.Instantiate(this.noticeMenuPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.MusicMenuPanel:
			result = (UnityEngine.Object.Instantiate(this.musicMenuPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.RechargeMenuPanel:
			result = (UnityEngine.Object.Instantiate(this.rechargeMenuPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.ActivityMenuPanel:
			result = (UnityEngine.Object.Instantiate(this.activityMenuPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.DutyMenuPanel:
			result = (UnityEngine.Object.Instantiate(this.dutyMenuPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.LuckDrawMenuPanel:
			result = (UnityEngine.Object.Instantiate(this.luckDrawMenuPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.BargainGiftMenuPanel:
			result = (UnityEngine.Object.Instantiate(this.bargainGiftMenuPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.HelpAndNoticePanel:
			result = (UnityEngine.Object.Instantiate(this.helpAndNoticePrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.RankListPanel:
			result = (UnityEngine.Object.Instantiate(this.rankListPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.PlayerInfoPanel:
			result = (UnityEngine.Object.Instantiate(this.playerInfoPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.RestNickName:
			result = (UnityEngine.Object.Instantiate(this.resetNickNamePrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.CunZhangZhuFuPanel:
			result = (UnityEngine.Object.Instantiate(this.cunZhangZhuFuPrefab) as GameObject);
			return result;
		case PanelController.UIPanelEnum.ChallengePanel:
			result = (UnityEngine.Object.Instantiate(this.challengePrefab) as GameObject);
			return result;
		}
		return result;
	}

	/// <summary>
	/// Does nothing on null. Fly-ins offset the panel by offFly from its current local position and
	/// tween one axis back over 1 second with easeInOutBack. RotationScale jumps to (-250, -250, 0)
	/// with scale 0, then tweens to position Vector3.one and scale one over 0.25 seconds. The panel
	/// is activated last for every effect.
	/// </summary>
	private void ShowEffect(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		Vector3 pos = go.transform.localPosition;
		switch (this.effect)
		{
		case PanelController.PanelEffectEnum.None:
			break;
		case PanelController.PanelEffectEnum.LeftFlyIn:
		{
			go.transform.localPosition = new Vector3(pos.x - this.offFly, pos.y, pos.z);
			Hashtable args = iTween.Hash(new object[]
			{
				"x",
				pos.x,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.easeInOutBack
			});
			iTween.MoveTo(go, args);
			break;
		}
		case PanelController.PanelEffectEnum.RightFlyIn:
		{
			go.transform.localPosition = new Vector3(pos.x + this.offFly, pos.y, pos.z);
			Hashtable args2 = iTween.Hash(new object[]
			{
				"x",
				pos.x,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.easeInOutBack
			});
			iTween.MoveTo(go, args2);
			break;
		}
		case PanelController.PanelEffectEnum.TopFlyIn:
		{
			go.transform.localPosition = new Vector3(pos.x, pos.y + this.offFly, pos.z);
			Hashtable args3 = iTween.Hash(new object[]
			{
				"y",
				pos.y,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.easeInOutBack
			});
			iTween.MoveTo(go, args3);
			break;
		}
		case PanelController.PanelEffectEnum.BottomFlyIn:
		{
			go.transform.localPosition = new Vector3(pos.x, pos.y - this.offFly, pos.z);
			Hashtable args4 = iTween.Hash(new object[]
			{
				"y",
				pos.y,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.easeInOutBack
			});
			iTween.MoveTo(go, args4);
			break;
		}
		case PanelController.PanelEffectEnum.RotationScale:
			go.transform.localPosition = new Vector3(-250f, -250f, 0f);
			TweenPosition.Begin(go, 0.25f, Vector3.one);
			go.transform.localScale = new Vector3(0f, 0f, 0f);
			TweenScale.Begin(go, 0.25f, Vector3.one);
			break;
		}
		go.SetActive(true);
	}

	/// <summary>
	/// Only RotationScale animates here, starting from startPosition instead of (-250, -250, 0).
	/// Any other effect just activates the panel in place.
	/// </summary>
	private void ShowEffect(GameObject go, Vector3 startPosition)
	{
		if (go == null)
		{
			return;
		}
		if (this.effect == PanelController.PanelEffectEnum.RotationScale)
		{
			go.transform.localPosition = startPosition;
			TweenPosition.Begin(go, 0.25f, Vector3.one);
			go.transform.localScale = new Vector3(0f, 0f, 0f);
			TweenScale.Begin(go, 0.25f, Vector3.one);
		}
		go.SetActive(true);
	}

	/// <summary>
	/// Reverses ShowEffect. Fly effects move the panel offFly along one axis over 1 second,
	/// linearly, with iTween told to call DestroyPanel on this controller's GameObject when done.
	/// RotationScale tweens back to (-250, -250, 0) and scale zero. For any non-null go, the panel
	/// is deactivated at the end of this call.
	/// </summary>
	private void DespearEffect(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		Vector3 pos = go.transform.localPosition;
		switch (this.effect)
		{
		case PanelController.PanelEffectEnum.None:
			break;
		case PanelController.PanelEffectEnum.BottomFlyIn:
		{
			Hashtable args = iTween.Hash(new object[]
			{
				"y",
				pos.y + this.offFly,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"DestroyPanel",
				"oncompletetarget",
				base.gameObject,
				"oncompleteparams",
				go
			});
			iTween.MoveTo(go, args);
			break;
		}
		case PanelController.PanelEffectEnum.LeftFlyIn:
		{
			Hashtable args2 = iTween.Hash(new object[]
			{
				"x",
				pos.x + this.offFly,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"DestroyPanel",
				"oncompletetarget",
				base.gameObject,
				"oncompleteparams",
				go
			});
			iTween.MoveTo(go, args2);
			break;
		}
		case PanelController.PanelEffectEnum.RightFlyIn:
		{
			Hashtable args3 = iTween.Hash(new object[]
			{
				"x",
				pos.x - this.offFly,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"DestroyPanel",
				"oncompletetarget",
				base.gameObject,
				"oncompleteparams",
				go
			});
			iTween.MoveTo(go, args3);
			break;
		}
		case PanelController.PanelEffectEnum.TopFlyIn:
		{
			Hashtable args4 = iTween.Hash(new object[]
			{
				"y",
				pos.y - this.offFly,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"DestroyPanel",
				"oncompletetarget",
				base.gameObject,
				"oncompleteparams",
				go
			});
			iTween.MoveTo(go, args4);
			break;
		}
		case PanelController.PanelEffectEnum.RotationScale:
			TweenPosition.Begin(go, 0.25f, new Vector3(-250f, -250f, 0f));
			TweenScale.Begin(go, 0.25f, Vector3.zero);
			break;
		}
		go.SetActive(false);
	}

	/// <summary>
	/// Shrinks the panel back toward the position it grew from. With any effect other than
	/// RotationScale it does nothing, and it does not deactivate the panel.
	/// </summary>
	private void DespearEffect(GameObject go, Vector3 startPosition)
	{
		if (go == null)
		{
			return;
		}
		if (this.effect == PanelController.PanelEffectEnum.RotationScale)
		{
			TweenPosition.Begin(go, 0.25f, startPosition);
			TweenScale.Begin(go, 0.25f, Vector3.zero);
		}
	}

	private void UpdatePanel(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		UIPanel component = go.GetComponent<UIPanel>();
		if (component != null)
		{
		}
	}

	/// <summary>
	/// The iTween oncomplete target for the fly-out exits; it receives the panel through
	/// oncompleteparams.
	/// </summary>
	private void DestroyPanel(GameObject go)
	{
		go.SetActive(false);
	}

	private void Update()
	{
		// On Android the back button arrives as KeyCode.Escape.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			// While IsStartGameClickPop is set, the session is saved before SMSExit. Otherwise the
			// ClickStartGame popup opens only once IsFinishLuckDrawGuide is non-zero, and before
			// that the back key is ignored.
			if (PlayerSession.getInstance().IsStartGameClickPop)
			{
				PlayerSession.getInstance().SaveSession();
				AndroidSDKManager.GetInstance().SMSExit();
			}
			else if (PlayerSession.getInstance().PlayerInfo.IsFinishLuckDrawGuide != 0)
			{
				PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.ClickStartGame);
				PlayerSession.getInstance().SaveSession();
			}
		}
	}

	private void KeyboardSupport()
	{
		// Pressing C calls PlayerSession.ResetFirstFive.
		if (UnityEngine.Input.GetKeyDown(KeyCode.C))
		{
			PlayerSession.getInstance().ResetFirstFive();
		}
	}

	private void OnApplicationQuit()
	{
		// The session is saved on quit only on Android.
		if (Application.platform == RuntimePlatform.Android)
		{
			PlayerSession.getInstance().SaveSession();
		}
	}

	private void OnApplicationFocus(bool focusStatus)
	{
		// Saves on Android whether focus is gained or lost, since focusStatus is not checked.
		if (Application.platform == RuntimePlatform.Android)
		{
			PlayerSession.getInstance().SaveSession();
		}
	}
}
