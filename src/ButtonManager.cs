/*
 * Shows the CubeTest objects one at a time. When the shown one raises closeButtonHandler, it is
 * hidden and unsubscribed, and the next one is shown and subscribed, wrapping to the first after
 * the last. An empty array shows nothing.
 */
using UnityEngine;

public class ButtonManager : MonoBehaviour {
    public CubeTest[] cubeTests; 
    private int i= 0;
	// Use this for initialization
	void Start () {
        if (cubeTests.Length>0)
        {
            cubeTests[i].gameObject.SetActive(true);
            cubeTests[i].closeButtonHandler += ButtonManager_closeButtonHandler;
        }
	}

    void ButtonManager_closeButtonHandler()
    {
        cubeTests[i].gameObject.SetActive(false);
        cubeTests[i].closeButtonHandler -= ButtonManager_closeButtonHandler;

        i++;
        if (i >= cubeTests.Length)
        {
            i = 0;
        }
            cubeTests[i].gameObject.SetActive(true);
        cubeTests[i].closeButtonHandler += ButtonManager_closeButtonHandler;

    }



}
