/*
 * Drives a risk level run each frame and shows its progress in the game scene. While the
 * controller's isStart flag is set, LateUpdate advances the run data, then redraws either a
 * seconds label for BossWar or a three-stage progress bar with star markers. Reaching three stars
 * with the hero alive stops the run, finishes the level 1.5 seconds later and opens the result pop
 * 2 seconds after that. InitUI must run after the controller is initialised, since it reads the
 * level type and model.
 */
using UnityEngine;

public class RiskLevelDataController : MonoBehaviour {

	public UISprite progress;
	public GameObject progressGameObject;
	public UILabel bossWarTimeLabel;
	public GameObject bossWarGameObject;

	public UILabel star_One_Desc;
	public UILabel star_Two_Desc;
	public UILabel star_Three_Desc;

	public GameObject[] starAnimation;

	public UILabel nowGetValue;

	private float starOne = 0.374f;
	private float starTwo = 0.68f;
	private float starThree = 1f;

	private int starOneInt;
	private int starTwoInt;
	private int starThreeInt;

	private static RiskLevelDataController instance = null;

	public static RiskLevelDataController GetInstance ()
	{
		return instance;
	}

	void Awake ()
	{
		instance = this;
	}

	void LateUpdate ()
	{
		//开始更新数据，更新进度条
		if (RiskLevelController.GetInstance ().isStart) {
			RiskLevelController.GetInstance ().UpdateData ();

			// BossWar stars are only set when results are saved, so this early finish comes from
			// the value-based types. Clearing isStart keeps it from firing again.
			if (RiskLevelController.GetInstance ().getFinishStarCount () >= 3 && PlayerSession.getInstance ().heroController.heroLiveStatus == HeroLiveStatus.Live) {
				RiskLevelController.GetInstance ().isStart = false;
				CancelInvoke ("RisklevelOver");
				Invoke ("RisklevelOver", 1.5f);
			}

			ChangeUI ();
		}
	}

	private void RisklevelOver ()
	{
		RiskLevelController.GetInstance ().RiskLevelFinish ();

		CancelInvoke ("ShowPop");
		Invoke ("ShowPop", 2f);
	}

	private void ShowPop ()
	{
		PlayerSession.getInstance ().IsShowUIPanel = false;
		PopViewGamePlayControl.getInstance ().ShowRiskLevelPop ();
	}

	public void InitUI ()
	{
		if (RiskLevelController.GetInstance ().nowRiskLevelType == RiskLevelType.BossWar) {
			bossWarGameObject.SetActive (true);
			progressGameObject.SetActive (false);
		} else {
			bossWarGameObject.SetActive (false);
			progressGameObject.SetActive (true);

			RiskLevelModel pModel = RiskLevelController.GetInstance ().GetRiskLevelModel ();
			star_One_Desc.text = pModel.getStar_One () + pModel.getEndStr ();
			star_Two_Desc.text = pModel.getStar_Two () + pModel.getEndStr ();
			star_Three_Desc.text = pModel.getStar_Three () + pModel.getEndStr ();
			// Thresholds are cached for the segment maths in ChangeUI, which also needs at least
			// three starAnimation entries.
			starOneInt = pModel.getStar_One ();
			starTwoInt = pModel.getStar_Two ();
			starThreeInt = pModel.getStar_Three ();

			progress.fillAmount = .001f;

			for (int i = 0; i < starAnimation.Length; i++) {
				starAnimation [i].SetActive (false);
			}
		}
	}

	private void ChangeUI ()
	{
		if (RiskLevelController.GetInstance ().nowRiskLevelType == RiskLevelType.BossWar) {
			bossWarTimeLabel.text = RiskLevelController.GetInstance ().GetUseTime ().ToString () + "秒";
		} else {
			int value = RiskLevelController.GetInstance ().GetValueCountCount ();


			// The bar is split into three segments ending at 0.374, 0.68 and 1. Example with
			// thresholds 100, 200 and 300 and a value of 150: 0.374 + 0.306 × 0.5 = 0.527.
			if (value < starOneInt) {
				progress.fillAmount = starOne * ((float)value / (float)starOneInt);
			} else if (value >= starOneInt && value < starTwoInt) {
				if (!starAnimation [0].activeSelf) {
					starAnimation [0].SetActive (true);
				}
				progress.fillAmount = starOne + (starTwo - starOne) * ((float)(value - starOneInt) / (float)(starTwoInt - starOneInt));
			} else if (value >= starTwoInt && value < starThreeInt) {
				if (!starAnimation [1].activeSelf) {
					starAnimation [1].SetActive (true);
				}
				progress.fillAmount = starTwo + (starThree - starTwo) * ((float)(value - starTwoInt) / (float)(starThreeInt - starTwoInt));
			} else if (value >= starThreeInt) {
				if (!starAnimation [2].activeSelf) {
					starAnimation [2].SetActive (true);
				}
				progress.fillAmount = starThree;
			}


			nowGetValue.text = value.ToString ();

			// The value label rides along the bar: at a fill of 0.527 it sits at y = 10 + 320 ×
			// 0.527 ≈ 178.6.
			float posValue = 10 + 320 * progress.fillAmount;
			nowGetValue.gameObject.transform.localPosition = new Vector3 (nowGetValue.gameObject.transform.localPosition.x, posValue, nowGetValue.gameObject.transform.localPosition.z);
		}
	}

}
