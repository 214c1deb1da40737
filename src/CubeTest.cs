/*
 * When the object is clicked through UIEventListener, it logs index and then raises
 * closeButtonHandler if anything has subscribed to it.
 */
using UnityEngine;

public class CubeTest : MonoBehaviour {
    public int index = 0;

    public delegate void CloseButtonHandler();
    public event CloseButtonHandler closeButtonHandler;
    void Start()
    {
        UIEventListener.Get(this.gameObject).onClick += OpenGoldBoxHandler;
    }

    private void OpenGoldBoxHandler(GameObject go)
    {
        Debug.Log("index--->" + index);
        if (closeButtonHandler != null)
        {
            closeButtonHandler();
        }
    }
}
