/*
 * Deactivates its own game object lifeTime seconds after every enable.
 */
using UnityEngine;

//大BOSS来了组件
public class BossComingComponent : MonoBehaviour
{
	//巨无霸BOSS来啦!
	public float lifeTime = 1f;
	
	void OnEnable()
	{
		Invoke("HideGameObject",lifeTime);
	}
	
	void HideGameObject()
	{
		gameObject.SetActive(false);
	}
}
