// Stand-in for the DataEye analytics SDK's DCAgent, written from src's calls (AndroidSDKManager); records nothing, logs a line.
using UnityEngine;

public class DCAgent
{
	public static void onPause()
	{
		Debug.Log("DCAgent.onPause");
	}

	public static void onResume()
	{
		Debug.Log("DCAgent.onResume");
	}
}
