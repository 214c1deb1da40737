// Stand-in for NGUI's UITable, written from src's calls (Reposition).
using UnityEngine;

public class UITable : UIWidgetContainer
{
	// Stacks the active children in child order downwards, each below the previous one's widget
	// height (0 for a child without a UIWidget).
	public virtual void Reposition()
	{
		float y = 0f;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf) continue;
			child.localPosition = new Vector3(0f, y, child.localPosition.z);
			UIWidget w = child.GetComponent<UIWidget>();
			y -= w != null ? w.height : 0f;
		}
	}
}
