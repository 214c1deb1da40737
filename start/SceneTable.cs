// The scene table: which root objects and scripts each of the game's scenes holds (the scenes themselves
// are not written). Application.LoadLevel builds a scene from it; the editor-wired fields left empty are
// filled by the engine stand-in with blank placeholders, and only what a placeholder cannot know is set here.
using System;
using UnityEngine;

public static class SceneTable
{
	public const string StartupScene = "LoadScene";

	public static void Register()
	{
		Engine.Scenes[StartupScene] = () =>
		{
			Root("LoadingData", typeof(LoadingController), typeof(AchievementController), typeof(DailyQuestController));
			Root(Android.JavaActivity.Receiver, typeof(AndroidSDKManager));
			Root("UI Root", typeof(Loading));
		};
		Engine.Scenes["LoadScenePro"] = () =>
		{
			Root("UI Root", typeof(LoadingPro));
		};
	}

	/// <summary>A root object of the scene carrying these scripts.</summary>
	public static GameObject Root(string name, params Type[] scripts)
	{
		GameObject go = new GameObject(name);
		foreach (Type script in scripts)
		{
			go.AddComponent(script);
		}
		return go;
	}
}
