/*
 * Swaps the view between gameplay and the gold box: showing the box disables both gameplay
 * cameras, and hiding it restores them.
 */
using UnityEngine;

//开宝箱界面控制类，GamePlayPanelController也调用它
public class GoldBoxController : MonoBehaviour {
	
	public GameObject GamePlay_MainCamera;
	
	public GameObject GamePaly_2DCamera;
	
	public GameObject goldBoxGameObject;
	
	void Awake()
	{
		// Registered on the session, where GoldBoxPanel reaches it to close the box view.
		PlayerSession.getInstance().goldBoxController =this;
	}
	
	public void ShowGoldBoxGameObjcet()
	{
		goldBoxGameObject.SetActive(true);
		GamePlay_MainCamera.SetActive(false);
		GamePaly_2DCamera.SetActive(false);
	}
	
	public void HideGoldBoxGameObjcet()
	{
		goldBoxGameObject.SetActive (false);
		GamePlay_MainCamera.SetActive(true);
		GamePaly_2DCamera.SetActive(true);
	}
				
}
