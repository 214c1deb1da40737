using UnityEngine;

/// <summary>
/// The frame behind the coin pick-up tips on the game-play panel, with its text label.
/// </summary>
public class TipsBackGroud : MonoBehaviour
{
	public UILabel tipsLabel;

	public void UpdateTipsBackGroudLabel(string text)
	{
		tipsLabel.text = text;
	}
}
