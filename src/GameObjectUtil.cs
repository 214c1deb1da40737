using UnityEngine;

/// <summary>
/// Small hierarchy helpers used by the list panels and the hero model views.
/// </summary>
public class GameObjectUtil
{
	/// <summary>
	/// Destroys every child of parent (at the end of the frame, as Destroy does).
	/// </summary>
	public static void DestroyChildren(Transform parent)
	{
		foreach (Transform child in GetChildren(parent))
		{
			Object.Destroy(child.gameObject);
		}
	}

	/// <summary>
	/// The direct children of parent, in order.
	/// </summary>
	public static Transform[] GetChildren(Transform parent)
	{
		Transform[] children = new Transform[parent.childCount];
		for (int i = 0; i < children.Length; i++)
		{
			children[i] = parent.GetChild(i);
		}
		return children;
	}

	/// <summary>
	/// A copy of the prefab's object; the caller sets its parent.
	/// </summary>
	public static Transform InstantiateObject(Transform prefab)
	{
		GameObject go = Object.Instantiate(prefab.gameObject) as GameObject;
		return go.transform;
	}

	/// <summary>
	/// Gives every object below parent the parent's layer, so the camera that draws the parent
	/// draws them too.
	/// </summary>
	public static void CopyParentLayerToChildren(Transform parent)
	{
		foreach (Transform child in GetChildren(parent))
		{
			child.gameObject.layer = parent.gameObject.layer;
			CopyParentLayerToChildren(child);
		}
	}
}
