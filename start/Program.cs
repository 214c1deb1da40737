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

	/// <summary>One typed command; false on quit (or when the game called Application.Quit).</summary>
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
				Engine.RunFrames(2);
			}
			break;
		case "type":
			string[] nameText = arg.Split(new[] { ' ' }, 2);
			GameObject field = FindActive(nameText[0]);
			if (field == null || field.GetComponent<UILabel>() == null)
			{
				Console.WriteLine("no active label named " + nameText[0]);
			}
			else
			{
				field.GetComponent<UILabel>().text = nameText.Length > 1 ? nameText[1] : "";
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
			Console.WriteLine("commands: tap NAME[#N], type NAME TEXT, swipe left|right|up|down, wait SECONDS, giftcode CODE, show, quit");
			break;
		}
		return !Application.quitRequested;
	}

	/// <summary>Game time passes at 60 frames a second; while a server request is pending, real time passes
	/// too (1 ms a frame), and the wait ends only when no request is pending (at most 5 s more) and the
	/// frames an answer starts (its scene switch) have run: 30 frames after it came in.</summary>
	public static void Wait(float seconds)
	{
		int frames = (int)Math.Ceiling(seconds * 60f - 1e-3);
		int answered = -30;
		System.Diagnostics.Stopwatch extra = null;
		for (int i = 0; i < frames || i <= answered + 30 || (ServerBusy() && (extra ?? (extra = System.Diagnostics.Stopwatch.StartNew())).ElapsedMilliseconds < 5000); i++)
		{
			bool busy = ServerBusy();
			Engine.Tick(1f / 60f);
			if (ServerBusy())
			{
				System.Threading.Thread.Sleep(1);
			}
			else if (busy)
			{
				answered = i;
			}
		}
	}

	private static bool ServerBusy()
	{
		return LoadingController.Instance != null && LoadingController.Instance.loginProxy.GetIsBusy();
	}

	/// <summary>The active object of that name (a path "a/b" also works): GameObject.Find's first match;
	/// NAME#N the N-th active one of that name in creation order (#1 the first).</summary>
	public static GameObject FindActive(string name)
	{
		int hash = name.LastIndexOf('#');
		if (hash > 0)
		{
			return UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject)
				.Where(g => g.name == name.Substring(0, hash)).ElementAtOrDefault(int.Parse(name.Substring(hash + 1)) - 1);
		}
		GameObject found = GameObject.Find(name);
		if (found != null)
		{
			return found;
		}
		return UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject)
			.LastOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	/// <summary>What is on screen: the scene, in a run the hero and the track ahead and the texts (score, stars), the active panels, each active label's
	/// text, sprite names and alerts.</summary>
	public static string Screen()
	{
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		text.AppendLine("== scene " + Application.loadedLevelName);
		// In a run, the track ahead as the player sees it: each item within 40 units of the hero, its lane (x) and distance.
		GameObject hero = GameObject.FindWithTag(HeroController.HERO);
		if (hero != null)
		{
			text.AppendLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "hero: x {0:0.##}, hp {1}", hero.transform.position.x, hero.GetComponent<HeroController>().heroHP));
		}
		foreach (ItemSpawn item in hero == null ? new ItemSpawn[0] : UnityEngine.Object.FindObjectsOfType<ItemSpawn>())
		{
			float ahead = item.transform.position.z - hero.transform.position.z;
			if (item.gameObject.activeInHierarchy && ahead > 0f && ahead < 40f)
			{
				text.AppendLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "ahead {0}: x {1:0.##}, {2:0.#} m", item.name.Replace("(Clone)", ""), item.transform.position.x, ahead));
			}
		}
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
