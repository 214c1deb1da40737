// Stand-in for the iTween tween library, written from src's calls (MoveTo, RotateTo, ColorTo, CameraFadeTo, Hash, EaseType).
using System;
using System.Collections;
using UnityEngine;

// Each call adds one of these to the target; it moves the value in Update (scaled time) and at the
// end sends "oncomplete" (with "oncompleteparams") to "oncompletetarget", by default the target.
// Keys are read case-insensitively ("isLocal", "easeType").
public class iTween : MonoBehaviour
{
	// easeOutExpo is what a call without "easetype" gets.
	public enum EaseType { linear, easeOutCirc, easeInOutBack, easeOutExpo }

	private static GameObject cameraFade;

	private string kind;
	private Hashtable args;
	private float time = 1f, delay, elapsed;
	private EaseType ease = EaseType.easeOutExpo;
	private bool started, isLocal;
	private Vector3 fromPos, toPos;
	private Vector3[] path;
	private Quaternion fromRot, toRot;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	// "position" / "x" / "y" / "z" or "path" (Vector3[]), "islocal", "time", "delay", "easetype".
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }

	// "rotation" (Euler angles), "islocal", "time", "delay", "easetype".
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }

	// src passes no colour, so this only times "time" and calls back.
	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, "color", args); }

	// There is no screen to fade: this times "time" and sends "onstart" / "oncomplete".
	public static void CameraFadeTo(Hashtable args)
	{
		if (cameraFade == null) cameraFade = new GameObject("iTween Camera Fade");
		Launch(cameraFade, "camerafade", args);
	}

	static void Launch(GameObject target, string kind, Hashtable raw)
	{
		Hashtable a = new Hashtable();
		foreach (DictionaryEntry e in raw) a[e.Key.ToString().ToLowerInvariant()] = e.Value;
		// A new tween of the same kind replaces the running one.
		foreach (iTween old in target.GetComponents<iTween>())
		{
			if (old.kind != kind) continue;
			old.enabled = false;
			Destroy(old);
		}
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = a;
		if (a.Contains("time")) t.time = Convert.ToSingle(a["time"]);
		if (a.Contains("delay")) t.delay = Convert.ToSingle(a["delay"]);
		if (a.Contains("islocal")) t.isLocal = (bool)a["islocal"];
		if (a.Contains("easetype"))
		{
			object ease = a["easetype"];
			t.ease = ease is EaseType ? (EaseType)ease : (EaseType)Enum.Parse(typeof(EaseType), ease.ToString(), true);
		}
	}

	void Update()
	{
		if (args == null) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!started)
		{
			started = true;
			TakeStartValues();
			Callback("onstart");
		}
		float t = time > 0f ? Math.Min((elapsed - delay) / time, 1f) : 1f;
		Apply(Ease(t));
		if (t >= 1f)
		{
			enabled = false;
			Destroy(this);
			Callback("oncomplete");
		}
	}

	void TakeStartValues()
	{
		Transform tr = transform;
		if (kind == "move")
		{
			fromPos = isLocal ? tr.localPosition : tr.position;
			toPos = fromPos;
			if (args.Contains("position")) toPos = (Vector3)args["position"];
			if (args.Contains("x")) toPos.x = Convert.ToSingle(args["x"]);
			if (args.Contains("y")) toPos.y = Convert.ToSingle(args["y"]);
			if (args.Contains("z")) toPos.z = Convert.ToSingle(args["z"]);
			path = args["path"] as Vector3[];
		}
		else if (kind == "rotate")
		{
			fromRot = isLocal ? tr.localRotation : tr.rotation;
			toRot = args.Contains("rotation") ? Quaternion.Euler((Vector3)args["rotation"]) : fromRot;
		}
	}

	void Apply(float e)
	{
		Transform tr = transform;
		if (kind == "move")
		{
			Vector3 p = path != null && path.Length > 0 ? OnPath(e) : fromPos + (toPos - fromPos) * e;
			if (isLocal) tr.localPosition = p; else tr.position = p;
		}
		else if (kind == "rotate")
		{
			Quaternion q = Quaternion.Slerp(fromRot, toRot, e);
			if (isLocal) tr.localRotation = q; else tr.rotation = q;
		}
	}

	// Straight segments between the path points, each taking an equal share of the time.
	Vector3 OnPath(float e)
	{
		if (path.Length == 1) return path[0];
		float s = Math.Max(0f, Math.Min(e, 1f)) * (path.Length - 1);
		int i = Math.Min((int)s, path.Length - 2);
		return path[i] + (path[i + 1] - path[i]) * (s - i);
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.easeOutCirc:
				return (float)Math.Sqrt(1f - (t - 1f) * (t - 1f));
			case EaseType.easeInOutBack:
				float s = 1.70158f * 1.525f;
				t *= 2f;
				if (t < 1f) return 0.5f * (t * t * ((s + 1f) * t - s));
				t -= 2f;
				return 0.5f * (t * t * ((s + 1f) * t + s) + 2f);
			case EaseType.easeOutExpo:
				return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
			default:
				return t;
		}
	}

	void Callback(string key)
	{
		if (!args.Contains(key)) return;
		object given = args[key + "target"];
		GameObject target = given != null ? (GameObject)given : gameObject;
		if (!target) return;
		string method = args[key].ToString();
		if (args.Contains(key + "params"))
			target.SendMessage(method, args[key + "params"], SendMessageOptions.DontRequireReceiver);
		else
			target.SendMessage(method, SendMessageOptions.DontRequireReceiver);
	}
}
