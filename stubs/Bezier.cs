// Stand-in for the Bezier helper (cubic curve), written from src's calls (DaoDanFly, Item3DFly, ShowGetGoldCoin).
using UnityEngine;

public class Bezier
{
	private Vector3 p0, p1, p2, p3;

	// p0 start, p1 and p2 control points, p3 end.
	public Bezier(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
	{
		this.p0 = p0;
		this.p1 = p1;
		this.p2 = p2;
		this.p3 = p3;
	}

	public Vector3 GetPointAtTime(float t)
	{
		float u = 1f - t;
		return p0 * (u * u * u) + p1 * (3f * u * u * t) + p2 * (3f * u * t * t) + p3 * (t * t * t);
	}
}
