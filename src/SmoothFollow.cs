using UnityEngine;
using System.Collections;

/// <summary>
///	 Camera-Control
///	 Make the camera follow a target
/// 
/// </summary>

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {
	public Transform target;							//camera run target , i know it is awful,but i have no time.
	public Transform hero;
	
	private Transform _thisTransform;					//camera world position
	
	public float distance = 10.0f;						//camera - target distance	
	public float height = 5.0f;						//camera - target height
	
	public float heightDamping = 2.0f;					//camera - height change speed
	public float rotationDamping = 3.0f;				//camera - look at target change speed
	public Vector3 velocity = Vector3.zero;
	
	private float time;									//'time' variables is a tool to lerp value
	private float spentTime = 2.2f;
	
	public bool isLookAt = true;						//whether camera point look at target
    
	private bool StepOne = false;
	private bool StepTwo = false;
	private bool StepThree = false;
	
	private bool startAnimationOver = false;				//whether camera two step is over
			
	private float moveTime = 0.16f;
	
	public float currentX = 0;
	private float currentZ;
	
	private float targetX = 1.32f;
	
	private SwipeDir userSwipe;
	
	private float _currentX;
	private float _height;
	private float _distance;
	
	void  Start() 
	{
		_thisTransform = transform;
			
		PlayerSession.getInstance().heroMoveController.heroMove+=heroMoveController_heroMove;
	}
	
	///<summary>
	/// listen hero's move event
	/// </summary>
	private void heroMoveController_heroMove(SwipeDir swipe,HeroOnRoadPosition heroOnRoadPosition_)
	{
		userSwipe = swipe;	
		
		// Restarting by name cancels a lane slide still in progress, so only the newest swipe
		// drives currentX.
		StopCoroutine("heroMoveCameraPoint");
		StartCoroutine("heroMoveCameraPoint",heroOnRoadPosition_);
	}
	
	///<summary>
	/// camera point lerp move
	/// </summary>
	IEnumerator heroMoveCameraPoint(HeroOnRoadPosition heroOnRoadPosition_)
	{
		float time = 0;	
		float x = _thisTransform.position.x;
		
		// Only Middle and the opposite edge lane are handled; any other pair leaves targetX at its
		// previous value. Lanes sit at -1.32, 0 and 1.32.
		switch(userSwipe)
		{
		case SwipeDir.Left:
			switch(heroOnRoadPosition_)
			{
			case HeroOnRoadPosition.Middle:
				targetX = -1.32f;
				break;
			case HeroOnRoadPosition.Right:
				targetX = 0;
				break;
			}
			break;
		case SwipeDir.Right:
			switch(heroOnRoadPosition_)
			{
			case HeroOnRoadPosition.Middle:
				targetX =1.32f;
				break;
			case HeroOnRoadPosition.Left:
				targetX = 0;
				break;
			}
			break;
		}
		
		// Lerps from the camera's current x, not from currentX, over moveTime (0.16 s); the final
		// assignment snaps exactly to targetX since the last frame may stop short.
		while(time <= moveTime)
		{
			currentX = Mathf.Lerp(x,targetX,time / moveTime);	
			time += Time.deltaTime;
			yield return null;
		}
		
		currentX = targetX;
	}
	
	void LateUpdate () 
	{
		if (!target)
			return;
		
		// StepThree follows the target from behind; currentX only replaces the x once SetDamping
		// has set startAnimationOver.
		if(StepThree)
		{
			float wantedRotationAngle = target.eulerAngles.y;
			float wantedHeight = target.position.y + height;
		
			float currentRotationAngle = _thisTransform.eulerAngles.y;
			float currentHeight = _thisTransform.position.y ;
		
			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
			// Damp the height
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
			// Convert the angle into a rotation
			var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			_thisTransform.position = target.position;
			
			// Places the camera distance units behind the target along its damped yaw, before the
			// x and height are overridden.
			_thisTransform.position -= currentRotation * Vector3.forward * distance;
		
			// Set the height of the camera
			_thisTransform.position = new Vector3(startAnimationOver ? currentX : _thisTransform.position.x,currentHeight,_thisTransform.position.z);
		}
		
		// Moves z from its value at StartStepOne to -24 over spentTime (2.2 s at first), then
		// hands over to ThreeStep after a 0.5 s delay. Uses the field time, which is never reset
		// here.
		if(StepOne)
		{
			if(time < spentTime)
			{
				_thisTransform.position = new Vector3(_thisTransform.position.x,_thisTransform.position.y,Mathf.Lerp(currentZ,-24.0f,time / spentTime));
				
				time += Time.deltaTime;
			}
			else
			{
				StepOne = false;
				
				Invoke("ThreeStep",0.5f);
			}
		}
		
		// Always look at the target
		if(isLookAt)
		{
			_thisTransform.LookAt(target);
		}
	}
	
	/**
	 *	first step , a big move ,change the damping ,lerp height&distance is move for this
	 */ 
	public void SetDamping()
	{
		heightDamping = 8.0f;
		rotationDamping = 8.0f;
		
		startAnimationOver = true;
		
		isLookAt = false;
	}
	
	/**
	 *	camera point move to opposite direction
	 */ 
	public void StartStepOne()
	{
		StepOne = true;
		
		currentZ = _thisTransform.position.z;
	}
	
	
	/**
	 *	camera point move to player up and behind
	 */ 
	public void ThreeStep()
	{
		StartStepThree();
		
		CameraController.Instance.cameraPoint.CameraPointReset();
	}
	
	/**
	 *	Start step 3
	 */ 
	public void StartStepThree()
	{
		// Resets spentTime to 1 so SmoothFollowToCameraPoint eases distance to 8.5 and height to
		// 2.5 over one second.
		StepThree = true;
		heightDamping = 1;
		rotationDamping = 4;
		
		spentTime = 1;
		
		StartCoroutine(SmoothFollowToCameraPoint());
	}
	
	IEnumerator SmoothFollowToCameraPoint()
	{
		float time = 0.0f;
		float z = distance;
		float y = height;
		
		while(time <= spentTime)
		{
			distance = Mathf.Lerp(z,8.5f,time / spentTime);
			height = Mathf.Lerp(y,2.5f,time / spentTime);
			
			time += Time.deltaTime;
			
			yield return null;
		}
	}
	
	/**
	 *	Move Camera For Display Hero
	 */ 
	public void MoveCameraForDisplayHero()
	{
		target.parent = hero;
		target.localPosition = new Vector3(0,0.6f,0);
		target.GetComponent<CameraPoint>().enabled = false;
		isLookAt = true;
		
		Invoke("RotationHero",1.0f);
		
		StartCoroutine("LerpCameraPositionStep1");
	}
	
	private void RotationHero()
	{
		StartCoroutine("HeroTurnBody");
	}
	
	IEnumerator HeroTurnBody()
	{
		float time = 0.0f;
		float spentTime = 2f;
		
		while(time <= spentTime)
		{
			// Rotates HeroNode from 0 to -180 degrees over 2 s, turning the hero to face the
			// camera.
			hero.FindChild("HeroNode").localRotation = Quaternion.Euler(new Vector3(0,Mathf.Lerp(0,-180,time / spentTime),0));
			time += Time.deltaTime;
			
			yield return null;
		}
	}
	
	/// <summary>
	/// Over 3 s moves x to -2.5, height to 0.2 and distance to 3.5, storing the starting values
	/// first. Step 2 restores only x; height and distance stay zoomed.
	/// </summary>
	IEnumerator LerpCameraPositionStep1()
	{
		float time = 0.0f;
		float spentTime = 3f;
		
		float x = currentX;
		float y = height;
		float z = distance;
		
		_currentX = currentX;
	 	_height  = height;
		_distance = distance;
		while(time <= spentTime)
		{
			currentX = Mathf.Lerp(x,-2.5f,time / spentTime);
			height = Mathf.Lerp(y,0.2f,time / spentTime);
			distance = Mathf.Lerp(z,3.5f,time / spentTime);
			
			time += Time.deltaTime;
			yield return null;
		}
		StartCoroutine("LerpCameraPositionStep2");
	}
	
	IEnumerator LerpCameraPositionStep2()
	{
		float time = 0.0f;
		float spentTime = 2f;
		
		float x = currentX;
		float y = height;
		float z = distance;
		
		while(time <= spentTime)
		{
			currentX = Mathf.Lerp(x,_currentX,time / spentTime);
			
			time += Time.deltaTime;
			yield return null;
		}
	}
}
