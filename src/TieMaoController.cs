/*
 * Sets the Animator's playback speed to tieMaoSpeed, 0.8 by default, once in Start.
 */
using UnityEngine;

public class TieMaoController : MonoBehaviour 
{
    public Animator tieMao;
    public float tieMaoSpeed = 0.8f;

	void Start () 
	{
		StartRun ();
	}
	
	private void StartRun ()
	{
		tieMao.speed = tieMaoSpeed;
	}
}
