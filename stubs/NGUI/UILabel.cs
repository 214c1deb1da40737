// Stand-in for NGUI's UILabel, written from src's calls (text, effectStyle, effectColor, gradientTop/Bottom).
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Outline }

	public string text { get; set; } = "";
	public Effect effectStyle { get; set; }
	public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 1f);
	public Color gradientTop { get; set; } = new Color(1f, 1f, 1f, 1f);
	public Color gradientBottom { get; set; } = new Color(0.7f, 0.7f, 0.7f, 1f);
}
