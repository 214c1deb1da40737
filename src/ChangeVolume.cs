/*
 * Logs the value of the progress bar that is currently firing its callback.
 */
using UnityEngine;

public class ChangeVolume : MonoBehaviour {
		
	public void SetVolume(){
		if(UIProgressBar.current != null){
			Debug.Log("value->" + UIProgressBar.current.value);
		}
	}
}
