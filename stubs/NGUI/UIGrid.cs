// Stand-in for NGUI's UIGrid, written from src's calls (Reposition).
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
	// Layout settings (set in the editor in Unity): cells in rows, maxPerLine 0 = one row.
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine = 0;

	// Places the active children in child order, left to right, then row after row downwards.
	public virtual void Reposition()
	{
		int i = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf) continue;
			int col = maxPerLine > 0 ? i % maxPerLine : i;
			int row = maxPerLine > 0 ? i / maxPerLine : 0;
			child.localPosition = new Vector3(col * cellWidth, -row * cellHeight, child.localPosition.z);
			i++;
		}
	}
}
