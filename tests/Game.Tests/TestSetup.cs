// The engine stand-in keeps its state in statics, so the tests run one at a time, each on a fresh engine,
// its own PlayerPrefs folder and the start's scene table, offline unless a test starts its own server.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected readonly string prefsFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Engine.Reset();
		ForgetSingletons();
		PlayerPrefs.Folder = prefsFolder;
		NetworkUtil.HTTP_SERVER_URL = "http://127.0.0.1:9/";
		SceneTable.Register();
	}

	/// <summary>A restart of the program over the same saved PlayerPrefs file.</summary>
	protected void Restart()
	{
		Engine.Reset();
		ForgetSingletons();
		PlayerPrefs.Folder = prefsFolder;
	}

	/// <summary>Drops the game's singletons (a static field of the class's own type): the tables too, as the session shares their rows.</summary>
	private static void ForgetSingletons()
	{
		foreach (Type type in typeof(PlayerSession).Assembly.GetTypes())
		{
			foreach (System.Reflection.FieldInfo field in type.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
			{
				if (field.FieldType == type && !field.IsLiteral && !field.IsInitOnly)
				{
					field.SetValue(null, null);
				}
			}
		}
	}

	protected static PlayerSession Session { get { return PlayerSession.getInstance(); } }

	/// <summary>How many of that item the player has.</summary>
	protected static int Count(int itemId)
	{
		return Session.GetItemModelById(itemId).getCount();
	}

	/// <summary>The text of the active label of that name.</summary>
	protected static string Label(string name)
	{
		return Program.FindActive(name).GetComponent<UILabel>().text;
	}

	/// <summary>Runs until the condition holds, at most that many seconds of game time; whether it held.</summary>
	protected static bool RunUntil(Func<bool> condition, float seconds)
	{
		for (float t = 0; t < seconds && !condition(); t += 0.5f)
		{
			Engine.RunSeconds(0.5f);
		}
		return condition();
	}

	public virtual void Dispose()
	{
		Engine.Reset();
		if (Directory.Exists(prefsFolder))
		{
			Directory.Delete(prefsFolder, true);
		}
	}
}
