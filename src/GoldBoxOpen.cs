/*
 * Animates a gold box in two stages, each a coroutine that reports back through a callback: first
 * the lid swings open, then the box sinks. GoldBoxPanel starts the second stage from the first
 * stage's callback. ResetGoldBox puts the lid and the box back in place.
 */
using UnityEngine;
using System.Collections;

//开宝箱时的动画
public class GoldBoxOpen : MonoBehaviour {

	public delegate void OpenGoldBoxFinishDelegate();
	
	public delegate void DownGoldBoxFinishDelegate();
	
	public GameObject goldBoxCover;
	
	public GameObject goldBoxGameObjcet;
	
	private OpenGoldBoxFinishDelegate _openGoldBoxFinish;
	
	private DownGoldBoxFinishDelegate _downGoldBoxFinish;
	
	private Vector3 initPosiont = new Vector3(0,0.2f,1.76f);
	
	private float t0 = 0.8f;
	
	private float t1 = 0.2f;
	
	public OpenGoldBoxFinishDelegate OpenGoldBoxFinish
	{
		set{
			_openGoldBoxFinish = value;
		}
	}

	public DownGoldBoxFinishDelegate DownGoldBoxFinish
	{
		set{
			_downGoldBoxFinish = value;
		}
	}

	void Awake()
	{
		// Replaces the field initializer with the box's actual position, which ResetGoldBox
		// restores.
		initPosiont = goldBoxGameObjcet.transform.localPosition;
	}
	
	public void OpenGoldBoxAnimation(OpenGoldBoxFinishDelegate openGoldDelegate)
	{
		OpenGoldBoxFinish = openGoldDelegate;
		StartCoroutine("OpenGoldBox");
	}
		
	IEnumerator OpenGoldBox()
	{
		float rotation_x = 0f;
		float tp = 0f;
		while(tp < t0)
		{
			// tp grows by 0.02 per frame up to t0 of 0.8, so the lid rotates toward 110 degrees
			// over 40 frames.
			rotation_x =Mathf.LerpAngle(0f,110f,tp/t0);
			goldBoxCover.transform.localRotation = Quaternion.Euler(new Vector3(-rotation_x,goldBoxCover.transform.localRotation.y,goldBoxCover.transform.localRotation.z));	
			tp += 0.02f;
			yield return null;                        
		}
		// Called without a null check, so a callback must always be passed in.
		_openGoldBoxFinish();
	}
	
	public void DownGoldBoxAnimation(DownGoldBoxFinishDelegate downGoldDelegate)
	{
		DownGoldBoxFinish = downGoldDelegate;
		StartCoroutine("DownGoldBox");
	}
	
	IEnumerator DownGoldBox()
	{
		float tp = 0f;
		float position_y = 0f;
		while(tp < t1)
		{
			position_y = Mathf.LerpAngle(0f,-1f,tp/t1);
			goldBoxGameObjcet.transform.localPosition = new Vector3(goldBoxGameObjcet.transform.localPosition.x,position_y,goldBoxGameObjcet.transform.localPosition.z);
			// Growing by 0.01 per frame up to t1 of 0.2 gives 20 frames to sink 1 unit.
			tp += 0.01f;
			yield return null;
		}

		_downGoldBoxFinish();
	}
	
	public void ResetGoldBox()
	{
		goldBoxCover.transform.localRotation = Quaternion.identity;
		goldBoxGameObjcet.transform.localPosition = initPosiont;
	}
}
