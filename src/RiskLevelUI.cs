/*
 * Drives one level tile on the map. ChangeUI, called by the map, stores the level's config, its
 * progress and the popup callback. It greys out and disables a locked tile and draws one cup per
 * earned star. A click on an unlocked tile passes both models to the callback.
 */
using UnityEngine;
 

/// <summary>
/// 风险关卡UI 对应预制体 RiskLevelUI
/// </summary>
public class RiskLevelUI : MonoBehaviour
{
	public UISprite riskLevelIcon;
	public UISprite[] riskLevelStarCount;
	public Transform button;
	public TweenScale animation;

	public RiskLevelUI.OpenPop openRiskLevelPop;

	private int riskLevelId;
	private bool isUnlock = false;

	private RiskLevelModel _cModel;
	private RiskLevelModel _pModel;

	private string yellowIcon = "LevelIcon_Yellow";
	private string redIcon = "LevelIcon_Red";
	private string greyIcon = "LevelIcon_Grey";

	private string greyCup = "GreyCup_150";
	private string goldCup = "GoldCup_150";
	private string silverCup = "SilverCup_150";
	private string copperCup = "CopperCup_150";

	void Start ()
	{
		UIEventListener.Get (button.gameObject).onClick += StartRiskLevel;
	}

	public void ChangeUI (RiskLevelModel cModel, RiskLevelModel pModel, int level, OpenPop function)
	{
		openRiskLevelPop = function;
		_cModel = cModel;
		_pModel = pModel;
		riskLevelId = cModel.Id; 

		//只有解锁了的对象才会被显示
		isUnlock = pModel.IsUnlock == 1 ? true : false;

		if (riskLevelIcon != null) {

			if (pModel.IsUnlock == 0) {
				button.GetComponent<BoxCollider> ().enabled = false;
				riskLevelIcon.spriteName = greyIcon;
			} else {
				button.GetComponent<BoxCollider> ().enabled = true;
				// The first ten map positions use the yellow icon, and later ones use the red.
				if (level < 10) {
					riskLevelIcon.spriteName = yellowIcon;
				} else {
					riskLevelIcon.spriteName = redIcon;
				}
			}
		}

		for (int i = 0; i < riskLevelStarCount.Length; i++) {
			// Cups fill in the order copper, silver, gold; with 2 saved stars the slots show
			// copper, silver and grey. Slots past the third keep the copper default.
			if (i < pModel.StarCount && pModel.StarCount != 0) {
				string pName = copperCup;
				switch (i) {
				case 0:
					pName = copperCup;
					break;
				case 1:
					pName = silverCup;
					break;
				case 2:
					pName = goldCup;
					break;
				}
				riskLevelStarCount [i].spriteName = pName;
			} else {
				riskLevelStarCount [i].spriteName = greyCup;
			}
		}

	}

	private void StartRiskLevel (GameObject go)
	{
		//如果没有解锁
		if (!isUnlock) {
			return;
		}
		//打开射裂详情
		if (openRiskLevelPop != null) {
			openRiskLevelPop(_cModel,_pModel);
		}
	}

	public void SetAnimation(bool flag)
	{
		// Turns the tile's scale tween on or off. The map turns it on for levels that are unlocked
		// but unfinished.
		animation.enabled = flag;
	}

	/// <summary>
	/// 打开委托
	/// 参数1 = 本关数据
	/// 参数2 = 玩家数据
	/// </summary>
	public delegate void OpenPop(RiskLevelModel cModel,RiskLevelModel pModel);
}
