// Stand-in for NGUI's UITweener (base of TweenPosition/TweenScale/TweenRotation), written from src's calls (duration, style, enabled, Begin).
using System;
using UnityEngine;

// While enabled, the tween runs from its start to its end over duration seconds of real time
// (timeScale does not stop it, so paused-game popups still animate). Style Once stops at the end
// and disables the tween; Loop restarts; PingPong goes back and forth.
public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public Style style = Style.Once;
	public float duration = 1f;

	private float factor;
	private float lastTime;

	protected virtual void OnEnable()
	{
		lastTime = Time.realtimeSinceStartup;
	}

	protected virtual void Update()
	{
		float now = Time.realtimeSinceStartup;
		float dt = now - lastTime;
		lastTime = now;
		factor += duration > 0f ? dt / duration : 1f;
		if (style == Style.Once && factor >= 1f)
		{
			factor = 1f;
			OnUpdate(1f);
			enabled = false;
			return;
		}
		if (style == Style.Loop) factor -= (float)Math.Floor(factor);
		if (style == Style.PingPong) factor -= 2f * (float)Math.Floor(factor / 2f);
		OnUpdate(factor > 1f ? 2f - factor : factor);
	}

	// Sets the tweened value for progress f (0 = from, 1 = to).
	protected abstract void OnUpdate(float f);

	// Gets or adds the T on go and restarts it with the given duration; the caller sets from/to and
	// then calls Started.
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tween = go.GetComponent<T>();
		if (tween == null) tween = go.AddComponent<T>();
		tween.duration = duration;
		tween.factor = 0f;
		tween.lastTime = Time.realtimeSinceStartup;
		tween.enabled = true;
		return tween;
	}

	// A zero duration jumps to the end at once.
	protected void Started()
	{
		if (duration > 0f) return;
		OnUpdate(1f);
		enabled = false;
	}
}
