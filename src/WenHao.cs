/*
 * Clicking this object shows the tips object, and clicking the close object hides it again.
 */
using UnityEngine;

public class WenHao : MonoBehaviour {
	public GameObject wenhaoTips;
	public GameObject close;

	void Start(){
		UIEventListener.Get(gameObject).onClick += Handler;
		UIEventListener.Get(close).onClick += CloseHandler;
	}

	void Update(){
	}

	void Handler(GameObject go){
		wenhaoTips.SetActive(true);
	}

	void CloseHandler(GameObject go){
		wenhaoTips.SetActive(false);
	}
}
