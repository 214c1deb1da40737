/*
 * Keeps the snow effect 25 units ahead of the main camera in z every frame. When playFireWork runs
 * at a scene time other than Day, it plays three fireworks in turn and puts them back after ten
 * seconds.
 */
using UnityEngine;

public class SnowMove : MonoBehaviour {

	public GameObject mainCamera;
	
	private Transform _transform;
	
	private Vector3 position;
	
	public GameObject[] fireworks;
	
	void Start () {
		
		_transform= transform;
	}
	
	void playFireWork(){
		
		// No fireworks when gameSceneTime is Day.
		if(PlayerSession.getInstance().gameSceneTime == GameSceneTime.Day)
			return;
		
		// The fireworks are staggered at 1, 1.5 and 2 s; the fireworks array needs at least three
		// entries.
		Invoke("playFireWorkA",1.0f);
		Invoke("playFireWorkB",1.5f);
		Invoke("playFireWorkC",2.0f);
		Invoke("fireWorkOver",10.0f);
	}
	
	void playFireWorkA(){
		
		// Detached so it stays put in the world instead of moving with the camera-following snow.
		fireworks[0].transform.parent = null;
		fireworks[0].SetActive(true);
	}

	void playFireWorkB(){
		fireworks[1].transform.parent = null;
		
		fireworks[1].SetActive(true);
	}
	
	void playFireWorkC(){
		fireworks[2].transform.parent = null;
		
		fireworks[2].SetActive(true);
	}
	
	void fireWorkOver(){
		// Reattached at fixed local offsets and hidden so the next call starts from the same
		// layout.
		fireworks[0].transform.parent = gameObject.transform;
		fireworks[0].transform.localPosition = new Vector3(0,-4.0f,50);
		fireworks[0].SetActive(false);
		
		fireworks[1].transform.parent = gameObject.transform;
		fireworks[1].transform.localPosition = new Vector3(-1.65f,-3.0f,50);
		fireworks[1].SetActive(false);
		
		fireworks[2].transform.parent = gameObject.transform;
		fireworks[2].transform.localPosition = new Vector3(1.65f,-2.0f,50);
		fireworks[2].SetActive(false);
	}
	
	void Update () {
		
		position  = mainCamera.transform.position;
		
		_transform.position = new Vector3(_transform.position.x,_transform.position.y,position.z + 25.0f);
	}
}
