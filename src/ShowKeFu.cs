/*
 * On start, hides the EGame object and shows the Normal one.
 */
using UnityEngine;

public class ShowKeFu : MonoBehaviour {
	public Transform EGame;
	public Transform Normal;
	// Use this for initialization
	void Start () {
		EGame.gameObject.SetActive (false);
		Normal.gameObject.SetActive (true);
	}
}
