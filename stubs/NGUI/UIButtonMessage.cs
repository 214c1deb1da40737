// Stand-in for NGUI's UIButtonMessage (a button set in the editor to send a method name to a target), written
// from the scenes' use: a click sends functionName, with the button as argument, to the target's scripts.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	// Receives the "OnClick" message that UICamera.Click sends.
	void OnClick()
	{
		if (enabled && !string.IsNullOrEmpty(functionName))
		{
			(target != null ? target : gameObject).SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
		}
	}
}
