/*
 * Shows the detail popup for a level picked on the map and starts it. ChangePopUI receives the
 * configured model and the player's progress. Change fills in the name, the three threshold texts
 * and the per-star prizes, and marks as earned each prize whose index is below the saved star
 * count. The start button loads the game scene only when the selected hero's current clothes are
 * unlocked.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 风险关卡地图中的UI 对应预制体 RiskLevelPop
/// </summary>
public class RiskLevelPop : MonoBehaviour
{
	public Transform startButton;
	public Transform closeButton;

	public UILabel levelName;
	public UILabel star_One_Desc;
	public UILabel star_Two_Desc;
	public UILabel star_Three_Desc;

	public UISprite[] star_Prize_Icon;
	public UILabel[] star_Prize_Num;

	public GameObject[] masks;
	public GameObject[] haveGets;

	private RiskLevelModel _cModel;
	private RiskLevelModel _pModel;

	void Start ()
	{
		UIEventListener.Get (startButton.gameObject).onClick += StartRiskLevel;
		UIEventListener.Get (closeButton.gameObject).onClick += ClosePop;
	}
	
	public void ChangePopUI (RiskLevelModel cModel, RiskLevelModel pModel)
	{
		_cModel = cModel;
		_pModel = pModel;
		Change ();
	}
	 
	private void Change ()
	{
		if (levelName != null) {
			levelName.text = _cModel.getRiskLevelName ();
		}

		if (star_One_Desc != null) {
			star_One_Desc.text = _cModel.getBeginStr () + _cModel.getStar_One () + _cModel.getEndStr ();
		}
		if (star_Two_Desc != null) {
			star_Two_Desc.text = _cModel.getBeginStr () + _cModel.getStar_Two () + _cModel.getEndStr ();
		}
		if (star_Three_Desc != null) {
			star_Three_Desc.text = _cModel.getBeginStr () + _cModel.getStar_Three () + _cModel.getEndStr ();
		}

		List<PrizeModel> pPrizeModelList = _cModel.getPrize ();
		//设置获取到物品的icon和数量
		for (int i = 0; i < pPrizeModelList.Count; i++) {
			star_Prize_Icon [i].spriteName = ConfigContext.GetInstance ().GetItemById (pPrizeModelList [i].getPrizeId ()).getIcon ();
			star_Prize_Num [i].text = pPrizeModelList [i].getPrizeValue ().ToString ();
			if (i < _pModel.StarCount && _pModel.StarCount != 0) {
				masks [i].SetActive (false);
				haveGets [i].SetActive (true);
			} else {
				masks [i].SetActive (true);
				haveGets [i].SetActive (false);
			}
		}
	}

	private void StartRiskLevel (GameObject go)
	{
		//进行下一阶段的处理
		int heroId = PlayerSession.getInstance ().selectHeroId;
		HeroModel pHeroModel = PlayerSession.getInstance ().GetHeroModelById (heroId);
		ClothesModel pClothesModel = PlayerSession.getInstance ().GetClothesModelById (pHeroModel.NowSelectClothesId);

		// When the clothes are still locked, the challenge panel closes and the unlock-role prompt
		// is shown instead.
		if (pClothesModel.IsUnLock == 1) {
			// InitRiskLevel reads this id to load the level's config.
			RiskLevelController.GetInstance ().NowRiskLevelId = _cModel.Id;
			//加载游戏页面
			LoadingController.Instance.SwitchLevel ("PlayGame", false);
		} else {
			//如果是解锁角色类型的，那么必须要求先解锁角色
			PanelController.getInstance ().HidePanel (PanelController.UIPanelEnum.ChallengePanel);
			PanelController.getInstance ().HideBlackBackGround ();
			PopViewCloseControl.GetInstance ().ShowPop (MenuPopEnum.UnClockRole);
		}
	}

	private void ClosePop (GameObject go)
	{
		gameObject.SetActive (false);
	}
}
