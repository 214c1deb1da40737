// Stand-in for NGUI's TweenRotation, written from src's calls (BossOverAnimation toggles enabled); tweens localRotation between Euler angles from and to (set in the editor in Unity).
using UnityEngine;

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f)
	{
		transform.localRotation = Quaternion.Euler(from + (to - from) * f);
	}
}
