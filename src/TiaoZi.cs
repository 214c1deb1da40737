using UnityEngine;

/// <summary>
/// Banner text that pops up during a run (gold and silver coin banners, speed up, boss):
/// PlayAnimator shows the title for showTime seconds. The object sits in the game-play UI;
/// GetInstance is null elsewhere.
/// </summary>
public class TiaoZi : MonoBehaviour
{
	private static TiaoZi instance = null;

	public UILabel titleLabel;
	public float showTime = 1.5f;

	public static TiaoZi GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// num is the row's TiaoZi_Config value (a count or a threshold); only the title is shown.
	/// </summary>
	public void PlayAnimator(TiaoZiType tiaoZiType, string title, int num)
	{
		titleLabel.text = title;
		titleLabel.gameObject.SetActive(true);
		CancelInvoke("HideTiaoZi");
		Invoke("HideTiaoZi", showTime);
	}

	void HideTiaoZi()
	{
		titleLabel.gameObject.SetActive(false);
	}
}
