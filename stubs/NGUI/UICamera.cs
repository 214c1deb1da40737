// Stand-in for NGUI's UICamera, written from src's calls (currentCamera) plus the click input hook used by start/ and tests.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	// The camera of the UI; set by the UICamera placed on it.
	public static Camera currentCamera;

	void Awake()
	{
		Camera cam = GetComponent<Camera>();
		if (cam != null) currentCamera = cam;
	}

	// Input hook: a click on go, delivered as NGUI does: its UIEventListener.onClick, then an
	// "OnClick" message to its scripts (UIButton runs its onClick list from it). Objects that are
	// not active, or whose collider is disabled, take no click.
	public static void Click(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return;
		Collider col = go.GetComponent<Collider>();
		if (col != null && !col.enabled) return;
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener != null && listener.onClick != null) listener.onClick(go);
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
}
