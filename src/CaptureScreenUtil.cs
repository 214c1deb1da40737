using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Screen capture for sharing: at the end of the frame it takes the rectangle (fractions of the
/// screen: start x, start y, width, height) and hands the image's file path to the callback.
/// Nothing is rendered in this build, so no pixels are written; the path is still passed on.
/// </summary>
public class CaptureScreenUtil : MonoBehaviour
{
	private static CaptureScreenUtil instance = null;

	public string fileName = "CaptureScreen.png";

	public static CaptureScreenUtil GetInstance()
	{
		if (instance == null)
		{
			GameObject go = new GameObject("CaptureScreenUtil");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<CaptureScreenUtil>();
		}
		return instance;
	}

	public void CaptureScreen(float startWidth, float startHeight, float endWidth, float endHeight, Action<string> shareCaptureScreen)
	{
		StartCoroutine(Capture(startWidth, startHeight, endWidth, endHeight, shareCaptureScreen));
	}

	IEnumerator Capture(float startWidth, float startHeight, float endWidth, float endHeight, Action<string> shareCaptureScreen)
	{
		yield return new WaitForEndOfFrame();
		Debug.Log("CaptureScreen " + startWidth + "," + startHeight + " " + endWidth + "x" + endHeight + " -> " + fileName);
		if (shareCaptureScreen != null)
		{
			shareCaptureScreen(fileName);
		}
	}
}
