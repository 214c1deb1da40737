/*
 * Drives a boss health slider: OnEnable takes the session's boss HP as the full amount,
 * ChangeBossHp eases the bar to the new fraction, and the bar hides once HP is gone.
 */
using UnityEngine;
using System.Collections;

public class BossHp : MonoBehaviour {

	public UISlider bossHpProgress;
	
	private int bossFullHpCount = 0;
	void OnEnable()
	{
		bossHpProgress.value = 1;
		
		bossFullHpCount = PlayerSession.getInstance().BossHp;
	}
	
	public void ChangeBossHp()
	{
		// For example, 3 HP left of 10 gives 0.3.
		float hp = (float)PlayerSession.getInstance().BossHp / (float)bossFullHpCount;
		
		
		StopCoroutine("HpMove");
		StartCoroutine("HpMove",hp);
		
	}
	
	IEnumerator HpMove(float bossNowHp)
	{
		float time = 0;
		float spentTime = 1;
		
		while(time < spentTime)
		{
			bossHpProgress.value = Mathf.Lerp(bossHpProgress.value,bossNowHp,time / spentTime);
			
			time += 0.02f;
			
			yield return null;
		}
		
		if(bossNowHp < 0.1f && PlayerSession.getInstance().BossHp <= 0)
		{
			gameObject.SetActive(false);
		}
	}
}
