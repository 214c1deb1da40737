/*
 * Homing missile driven by a Rigidbody. Fire picks the nearest object tagged Enemy, and each
 * physics step pushes the missile forward at a fixed speed while turning it toward that target;
 * any collision destroys it.
 */
using UnityEngine;


public class MissileFollow : MonoBehaviour
{

	

	private Transform _target;

	

	private Rigidbody _rigidbody;
	
	private float _velocity = 10.0f;
	
	private float _torque = 5.0f;

	

	void Start ()
	{
		_rigidbody = transform.rigidbody;
	}
	/// <summary>
	/// Fire this instance.
	/// </summary>
	void Fire ()
	{
		float distance = float.PositiveInfinity;
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Enemy")) {
			// Squared distance ranks targets the same as real distance without a square root.
			float distanceEnemy = (go.transform.position - transform.position).sqrMagnitude;
			if (distanceEnemy < distance) {
				distance = distanceEnemy;
				_target = go.transform;
			}
		}
	}
	
	void FixedUpdate(){
		// Nothing moves until Fire has found a target.
		if (_target == null || _rigidbody == null) {
			return;
		}
		
		// Velocity is set along the missile's heading every physics step.
		_rigidbody.velocity = transform.forward * _velocity;
		
		// torque
		float stepTorque = _torque * Time.deltaTime;
		Vector3 directionD  = _target.position - transform.position; 
		Quaternion rotationD = Quaternion.LookRotation(directionD);
		// Turns at most _torque degrees per second, 5 by default, scaled by the step time.
		Quaternion rotation = Quaternion.RotateTowards (transform.rotation , rotationD, stepTorque);
		_rigidbody.MoveRotation(rotation);
	}
	
	void OnCollisionEnter(Collision collisoin){
		
		
		Destroy(gameObject);
	}
}
