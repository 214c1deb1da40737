using UnityEngine;

/// <summary>
/// Toast over the current screen. ShowSingle keeps one toast at a time: a new one replaces the
/// one still showing. The toast is an AlertComponent with a background sprite and a label, placed
/// under the "UI Root" when the scene has one.
/// </summary>
public class Alert
{
	private static AlertComponent current;

	public static void ShowSingle(string text)
	{
		// 1 second is AlertComponent's own default wait.
		ShowSingle(text, 1f);
	}

	public static void ShowSingle(string text, float time)
	{
		if (current != null)
		{
			Object.Destroy(current.gameObject);
		}

		GameObject alertObject = new GameObject("Alert");
		GameObject uiRoot = GameObject.Find("UI Root");
		if (uiRoot != null)
		{
			alertObject.transform.parent = uiRoot.transform;
			alertObject.layer = uiRoot.layer;
		}
		alertObject.transform.localPosition = Vector3.zero;
		alertObject.transform.localScale = Vector3.one;

		GameObject backgroundObject = new GameObject("Background");
		backgroundObject.transform.parent = alertObject.transform;
		GameObject labelObject = new GameObject("Label");
		labelObject.transform.parent = alertObject.transform;

		AlertComponent alert = alertObject.AddComponent<AlertComponent>();
		alert.background = backgroundObject.AddComponent<UISprite>();
		alert.label = labelObject.AddComponent<UILabel>();
		// The label shows the text at once; AlertComponent.Start sets it again when the toast
		// starts its show and hide tweens.
		alert.label.text = text;
		alert.alert = text;
		alert.WaitTime = time;
		alert.function = RemoveAlert;
		current = alert;
	}

	private static void RemoveAlert(AlertComponent alert)
	{
		if (current == alert)
		{
			current = null;
		}
	}
}
