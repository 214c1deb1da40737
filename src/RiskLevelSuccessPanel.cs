/*
 * Shows the result of a finished risk level each time the panel is enabled, and offers replay,
 * home and next-level buttons. ChangePopUI reads the current level from the controller, fills in
 * the threshold texts and per-star prizes, and switches between the success and fail views by this
 * run's star count. Home and next both reset the controller, clear NowRiskLevelId and set
 * isFromGameplayToMenu before loading the Menu scene 0.3 seconds later. Next also records the
 * following level's id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 风险关卡结果panel UI 对应预制体 RiskLevelSuccessPanel
/// </summary>
public class RiskLevelSuccessPanel : MonoBehaviour
{

	public Transform onceAgainButton;
	public Transform onceAgainFailButton;
	public Transform nextLevelButton;
	public Transform closeButton;

	public UILabel star_One_Desc;
	public UILabel star_Two_Desc;
	public UILabel star_Three_Desc;

	public UISprite[] star_Prize_Icon;
	public UILabel[] star_Prize_Num;

	public GameObject successGameObject;
	public GameObject successButtonGameObject;
	public GameObject failGameObjcet;
	public GameObject failButtonGameObject;

	public GameObject[] masks;

	public GameObject[] isGetIcon;

	private int nextLevelId = 0;

	void OnEnable ()
	{
		ChangePopUI ();
	}

	void Start ()
	{
		UIEventListener.Get (onceAgainButton.gameObject).onClick += OnceAgainHandler;

		UIEventListener.Get (onceAgainFailButton.gameObject).onClick += OnceAgainHandler;
 
		UIEventListener.Get (nextLevelButton.gameObject).onClick += NextHandler;

		UIEventListener.Get (closeButton.gameObject).onClick += HomeHandler;
	}

	public void ChangePopUI ()
	{
		// Config and saved progress are both looked up by the controller's current id, so that id
		// must still be set when the panel is enabled.
		int nowRiskLevelId = RiskLevelController.GetInstance ().NowRiskLevelId;
		RiskLevelModel cModel = ConfigContext.GetInstance ().GetRiskLevelModelById (nowRiskLevelId);
		RiskLevelModel pModel = PlayerSession.getInstance ().GetRiskLevelModelById (nowRiskLevelId);

		if (star_One_Desc != null) {
			star_One_Desc.text = cModel.getBeginStr () + cModel.getStar_One () + cModel.getEndStr ();
		}
		if (star_Two_Desc != null) {
			star_Two_Desc.text = cModel.getBeginStr () + cModel.getStar_Two () + cModel.getEndStr ();
		}
		if (star_Three_Desc != null) {
			star_Three_Desc.text = cModel.getBeginStr () + cModel.getStar_Three () + cModel.getEndStr ();
		}
		
		
		List<PrizeModel> pPrizeModelList = cModel.getPrize ();
		//设置获取到物品的icon和数量
		for (int i = 0; i < pPrizeModelList.Count; i++) {
			star_Prize_Icon [i].spriteName = ConfigContext.GetInstance ().GetItemById (pPrizeModelList [i].getPrizeId ()).getIcon ();
			star_Prize_Num [i].text = pPrizeModelList [i].getPrizeValue ().ToString ();
			if (i < RiskLevelController.GetInstance ().getFinishStarCount () && RiskLevelController.GetInstance ().getFinishStarCount () != 0) {
				masks [i].SetActive (false);
			} else {
				masks [i].SetActive (true);
			}

			if (i < pModel.StarCount && pModel.StarCount != 0) {
				isGetIcon [i].SetActive (true);
			} else {
				isGetIcon [i].SetActive (false);
			}
		}

		// Zero stars counts as failure, whatever time or distance was reached.
		if (RiskLevelController.GetInstance ().getFinishStarCount () <= 0) {
			successGameObject.SetActive (false);
			successButtonGameObject.SetActive (false);
			failGameObjcet.SetActive (true);
			failButtonGameObject.SetActive (true);
		} else {
			successGameObject.SetActive (true);
			successButtonGameObject.SetActive (true);
			failGameObjcet.SetActive (false);
			failButtonGameObject.SetActive (false);

			// The next button appears only on success and only when the level has a following id.
			// nextLevelId keeps that id for NextHandler.
			if (cModel.getNextId () != 0) {
				nextLevelId = cModel.getNextId ();
				nextLevelButton.gameObject.SetActive (true);
			} else {
				nextLevelButton.gameObject.SetActive (false);
			}

		}
	}

	/// <summary>
	/// 再来一局
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnceAgainHandler (GameObject go)
	{
		MusicManager.GetInstance ().PlayUIAudio (14024);
		// The music object is detached from its parent and reset to the origin with zero scale
		// before the scene switch. The same steps repeat in all three handlers.
		MusicManager.GetInstance ().GetMusicGameObject ().transform.parent = null;
		MusicManager.GetInstance ().GetMusicGameObject ().transform.position = Vector3.zero;
		MusicManager.GetInstance ().GetMusicGameObject ().transform.rotation = Quaternion.identity;
		MusicManager.GetInstance ().GetMusicGameObject ().transform.localScale = Vector3.zero;
		// Unlike the home and next handlers, replay keeps NowRiskLevelId.
		LoadingController.Instance.SwitchLevel ("PlayGame", false);
	}

	private void HomeHandler (GameObject go)
	{
		RiskLevelController.GetInstance ().ResetData ();
		RiskLevelController.GetInstance ().NowRiskLevelId = 0;
		RiskLevelController.GetInstance ().isFromGameplayToMenu = true;

		MusicManager.GetInstance ().PlayUIAudio (14024);
		MusicManager.GetInstance ().GetMusicGameObject ().transform.parent = null;
		MusicManager.GetInstance ().GetMusicGameObject ().transform.position = Vector3.zero;
		MusicManager.GetInstance ().GetMusicGameObject ().transform.rotation = Quaternion.identity;
		MusicManager.GetInstance ().GetMusicGameObject ().transform.localScale = Vector3.zero;
		Invoke("LoadLevel",0.3f);
	}

	private void LoadLevel()
	{
		LoadingController.Instance.SwitchLevel ("Menu", false);
	}

	/// <summary>
	/// 下一关
	/// </summary>
	/// <param name="go">Go.</param>
	private void NextHandler (GameObject go)
	{
		RiskLevelController.GetInstance ().ResetData ();
		RiskLevelController.GetInstance ().NowRiskLevelId = 0;
		RiskLevelController.GetInstance ().isFromGameplayToMenu = true;
		// isNextLevel and nextRiskLevelId carry the following level across the switch to Menu,
		// since NowRiskLevelId was cleared just before.
		RiskLevelController.GetInstance ().isNextLevel = true;
		RiskLevelController.GetInstance ().nextRiskLevelId = nextLevelId;

		MusicManager.GetInstance ().PlayUIAudio (14024);
		MusicManager.GetInstance ().GetMusicGameObject ().transform.parent = null;
		MusicManager.GetInstance ().GetMusicGameObject ().transform.position = Vector3.zero;
		MusicManager.GetInstance ().GetMusicGameObject ().transform.rotation = Quaternion.identity;
		MusicManager.GetInstance ().GetMusicGameObject ().transform.localScale = Vector3.zero;
		Invoke("LoadLevel",0.3f);
	}

}
