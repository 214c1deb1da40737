/*
 * After a delay, shows the star and moves this object along an iTween path from the star's
 * position through position1 and position2 to endTrans's position, spinning the star along the
 * way. It runs only while the activity id is 0 and the player has collected play gold coins.
 */
using UnityEngine;
using System.Collections.Generic;

public class StarMove : MonoBehaviour
{
	public Vector3 position1;
	public Vector3 position2;
	public Vector3 rotate1;
	public float rotateSpeed1;

	public Vector3 endPosition;
	public Transform endTrans;
		public GameObject star;

	public float moveTime;
	public float delay;
	/// <summary>
	/// Advances by 0.01 every frame, not per second, so a delay of 1 takes about 100 frames.
	/// </summary>
	float delay0 = 0;
	bool isMove= false;

	public int GoldCoinCount = 0;
	List<Vector3> paths = new List<Vector3> ();

	
	void Start ()
	{
		endPosition = endTrans.position;

	}
	
	// Update is called once per frame
	void Update ()
	{
		int activityId = PlayerSession.getInstance ().NowActivityId;
		if ( activityId == 0 && PlayerSession.getInstance ().GetPlayGoldCoins() > 0) {
			if (delay0 > delay) {
				// isMove makes the path tween start only once; rotation continues every frame
				// afterwards.
				if (!isMove) {
					star.SetActive(true);
					MoveStar ();
					isMove = true;
				}
				RotateStar ();
			}
			delay0 += 0.01f;
			// Unity's Vector3 equality allows tiny differences, so the star hides once the tween
			// reaches endPosition.
			if (gameObject.transform.position == endPosition) {
				star.SetActive (false);
			}
		}
	}

	
	public void RotateStar ()
	{
		star.transform.Rotate (rotate1 * rotateSpeed1 * Time.deltaTime);
	}

	
	public void MoveStar ()
	{
		paths.Clear ();
		paths.Add (star.transform.position);
		paths.Add (position1);
		paths.Add (position2);
		paths.Add (endPosition);
		iTween.MoveTo (gameObject, iTween.Hash (
					"path", paths.ToArray (),
					"time", moveTime,
					"easetype", "linear"));
	}
}
