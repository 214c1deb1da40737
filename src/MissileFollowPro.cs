/*
 * While StartFollow(true) is in effect, each physics step turns this object toward closest and
 * snaps it to closest's local position, 0.1 back in z.
 */
using UnityEngine;

public class MissileFollowPro : MonoBehaviour {
	private float speed;
	public float speedStep = 0.1f;
	public float turn;
	public GameObject closest;


	private bool isFollow = false;

	void FixedUpdate () {
	if(isFollow)
	{
		
		transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(closest.transform.position-transform.position),turn*Time.deltaTime);
		// Local positions are copied, so the offset only lands as intended when both objects share
		// a parent.
		transform.localPosition = closest.transform.localPosition+new Vector3(0f,0f,-0.1f);
	}	
	}
	
	public void StartFollow(bool flag){
		
		speed = 3.5f;
		isFollow = flag;
	}


}
