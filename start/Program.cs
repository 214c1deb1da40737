// The start: does the host's part of the engine for the game's scripts. It fills the scene table, loads the
// startup scene, runs the frame loop at 60 frames a second of game time, takes taps and swipes typed on
// standard input, and prints what is on screen as text.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		bool server = Array.IndexOf(args, "--no-server") < 0;
		if (server)
		{
			GameServer.Start(NetworkUtil.ServerPort());
		}
		SceneTable.Register();
		Application.LoadLevel(SceneTable.StartupScene);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				if (!Run(line.Trim()))
				{
					break;
				}
			}
			catch (Exception e)
			{
				// As in Unity, an exception in an input handler is logged and the game goes on.
				Console.Error.WriteLine(e.GetType().Name + " in '" + line.Trim() + "': " + e.Message + Environment.NewLine + e.StackTrace);
			}
		}
		if (server)
		{
			GameServer.Stop();
		}
		return 0;
	}

	/// <summary>One typed command; false on quit.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return true;
		}
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
		case "quit":
			return false;
		case "wait":
			Wait(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
			break;
		case "tap":
			GameObject target = FindActive(arg);
			if (target == null)
			{
				Console.WriteLine("no active object named " + arg);
			}
			else
			{
				UICamera.Click(target);
				Engine.RunFrames(1);
			}
			break;
		case "swipe":
			EasyTouch.Swipe((EasyTouch.SwipeType)Enum.Parse(typeof(EasyTouch.SwipeType), arg, true));
			Engine.RunFrames(1);
			break;
		case "giftcode":
			Android.JavaActivity.EnterGiftCode(arg);
			Engine.RunFrames(2);
			break;
		case "show":
			Console.Write(Screen());
			break;
		default:
			Console.WriteLine("commands: tap NAME, swipe left|right|up|down, wait SECONDS, giftcode CODE, show, quit");
			break;
		}
		return true;
	}

	/// <summary>Game time passes at 60 frames a second; while a server request is pending, real time passes
	/// too (1 ms a frame), and the wait ends only when no request is pending (at most 5 s more).</summary>
	public static void Wait(float seconds)
	{
		int frames = (int)Math.Ceiling(seconds * 60f - 1e-3);
		System.Diagnostics.Stopwatch extra = null;
		for (int i = 0; i < frames || (ServerBusy() && (extra ?? (extra = System.Diagnostics.Stopwatch.StartNew())).ElapsedMilliseconds < 5000); i++)
		{
			Engine.Tick(1f / 60f);
			if (ServerBusy())
			{
				System.Threading.Thread.Sleep(1);
			}
		}
	}

	private static bool ServerBusy()
	{
		return LoadingController.Instance != null && LoadingController.Instance.loginProxy.GetIsBusy();
	}

	/// <summary>The active object of that name (a path "a/b" also works), the last created first.</summary>
	public static GameObject FindActive(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found != null)
		{
			return found;
		}
		return UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject)
			.LastOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	/// <summary>What is on screen: the scene, the in-run texts (score, stars), the active panels, each active label's
	/// text, sprite names and alerts.</summary>
	public static string Screen()
	{
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		text.AppendLine("== scene " + Application.loadedLevelName);
		foreach (TextMesh mesh in UnityEngine.Object.FindObjectsOfType<TextMesh>())
		{
			if (mesh.gameObject.activeInHierarchy && !string.IsNullOrEmpty(mesh.text))
			{
				text.AppendLine("text " + mesh.name + ": " + mesh.text);
			}
		}
		foreach (MonoBehaviour script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
		{
			if (!script.gameObject.activeInHierarchy)
			{
				continue;
			}
			if (script is AlertComponent)
			{
				text.AppendLine("alert: " + ((AlertComponent)script).label.text);
			}
			else if (script is UILabel && !string.IsNullOrEmpty(((UILabel)script).text) && script.GetComponentInParent<AlertComponent>() == null)
			{
				text.AppendLine("label " + script.name + ": " + ((UILabel)script).text);
			}
			else if (script is UISprite && !string.IsNullOrEmpty(((UISprite)script).spriteName))
			{
				text.AppendLine("sprite " + script.name + ": " + ((UISprite)script).spriteName);
			}
			else if (!(script is UIPanel) && (script.GetType().Name.EndsWith("Panel") || script.GetType().Name.EndsWith("Pop") || script.name.EndsWith("Pop")))
			{
				text.AppendLine("panel " + script.GetType().Name + " (" + script.name + ")");
			}
		}
		return text.ToString();
	}
}
