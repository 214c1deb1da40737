// Stand-in for NGUI's UIWidget, written from src's calls (color, depth, width, height); holds values, draws nothing.
using UnityEngine;

public class UIWidget : UIRect
{
	public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
	public int depth { get; set; }
	public int width { get; set; } = 100;
	public int height { get; set; } = 100;
}
