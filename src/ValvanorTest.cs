/*
 * A test component for experiments: a GUI slider feeding an arc move, raycasts and a capsule check
 * near gold coins, and key presses that pulse Animator bools. Start caches the character
 * controller and a layer mask. OnGUI only updates sliderValue, which move2 reads.
 */
using UnityEngine;
using System.Collections;

public class ValvanorTest : MonoBehaviour {
	private float sliderValue;
	public Transform heroNode;
	private CharacterController charContr;
	private int layerMask;
	public Animator htlAnimator;
	
	
	Vector3 startPos=new Vector3(0.0f,0.0f,0.0f);
	Vector3 endPos=new Vector3(-1.65f,0.0f,0.0f);
	// Use this for initialization
	void Start () {
		charContr=GetComponent<CharacterController>();
		
		int goldCoinLayerIndex=LayerMask.NameToLayer("GoldCoinLayer");//这里是为了获取需要射线碰撞检测出的层
		// Mask with only the GoldCoinLayer bit set. If that layer's index were 8, the mask would
		// be 256.
		layerMask=1<<goldCoinLayerIndex;
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI(){
		sliderValue=GUI.VerticalSlider(new Rect(25,25,50,250),sliderValue,0.0f,1.0f);
	}
	
	void move2(){
		// The pivot is the midpoint of the two ends, lowered 3 units to (-0.825, -3, 0). Both
		// offsets from it have the same length, so slerping them moves the node along a circular
		// arc: slider 0 gives startPos and slider 1 gives endPos.
		Vector3 center=(startPos+endPos)*0.5f;
		center-=new Vector3(0.0f,3.0f,0.0f);
		Vector3 startPosLocal=startPos -center;
		Vector3 endPosLocal=endPos -center;
		//此函数控制平滑过渡，在一定时间（时间段）内，平滑过渡到目标方向,在匀速圆周上两个向量
		heroNode.position=Vector3.Slerp(startPosLocal,endPosLocal,sliderValue);
		heroNode.position+=center;
	}
	
	
	IEnumerator RaycastInspector(){
		while(true){
			RaycastHit hitInfo;
			// Two rays, 0.2 units left and right of the local position, start 0.5 up and 0.5 back.
			// Each reaches 1 unit forward and hits only the gold coin layer.
			if(Physics.Raycast(transform.localPosition+new Vector3(-0.2f,0.5f,-0.5f),Vector3.forward,out hitInfo,1,layerMask)){
				Debug.Log("GoldCoinLayer");
				if(hitInfo.transform.gameObject.CompareTag(GameTagEnum.GOLDCOIN.ToString())){
					Debug.DrawLine(transform.position+new Vector3(0.0f,0.5f,-0.5f),hitInfo.point,Color.red,1.0f);		
				}		
			}
			if(Physics.Raycast(transform.localPosition+new Vector3(0.2f,0.5f,-0.5f),Vector3.forward,out hitInfo,1,layerMask)){
				Debug.Log("GoldCoinLayer");
				if(hitInfo.transform.gameObject.CompareTag(GameTagEnum.GOLDCOIN.ToString())){
					Debug.DrawLine(transform.position+new Vector3(0.0f,0.5f,-0.5f),hitInfo.point,Color.red,1.0f);		
				}
			}
			yield return null;
		}
	}
	
	void RaycastInspector2(){
		// tempCenter is the bottom of the controller's capsule (center minus half height), and
		// tempPoint is its top.
		Vector3 tempCenter=transform.position+charContr.center+Vector3.up*-charContr.height*0.5f;
		Vector3 tempPoint=tempCenter+Vector3.up*charContr.height;

		if(Physics.CheckCapsule(tempCenter,tempPoint,charContr.radius)){
			Debug.Log("GoldCoinLayer");		
		}
	}
	
	void htlActionTest(){
		if(Input.GetKeyDown(KeyCode.A)){
			htlAnimator.SetBool("isHappy",true);
			// After 0.2 seconds, htlActionStop clears all five bools, so each key press acts as a
			// short pulse.
			Invoke("htlActionStop",0.2f);
		}
		if(Input.GetKeyDown(KeyCode.S)){
			htlAnimator.SetBool("isReleaseSkill",true);
			Invoke("htlActionStop",0.2f);
		}
		if(Input.GetKeyDown(KeyCode.D)){
			htlAnimator.SetBool("isRush",true);
			Invoke("htlActionStop",0.2f);
		}
		if(Input.GetKeyDown(KeyCode.F)){
			htlAnimator.SetBool("isCollide",true);
			Invoke("htlActionStop",0.2f);
		}
		if(Input.GetKeyDown(KeyCode.G)){
			htlAnimator.SetBool("isDead",true);
			Invoke("htlActionStop",0.2f);
		}
	}
	
	public void htlActionStop(){
		htlAnimator.SetBool("isHappy",false);
		htlAnimator.SetBool("isReleaseSkill",false);
		htlAnimator.SetBool("isRush",false);
		htlAnimator.SetBool("isCollide",false);
		htlAnimator.SetBool("isDead",false);
	}

}
