/*
 * Runs a boss's defeat sequence. PlayerBossOverAnimation restarts the explosion effect and plays
 * its sound. When both the activity id and the risk level id are 0, it also adds the prize burst
 * and prize items. It then starts the rotation tween and a coroutine that drags the object away,
 * shows a dialogue line and deactivates it. OnEnable undoes the previous run by stopping the
 * tween, hiding the explosion and taking the prize effect back under this object.
 */
using UnityEngine;
using System.Collections;

//大Boss结束的动画类。
//1.黑龙星 2.彼岸花
public class BossOverAnimation : MonoBehaviour
{
    //旋转
    public TweenRotation tweenRotation;
	
	//重写方法，时间准确。
	public bool isBossOver = false;
    
	private Transform _transform;
	
	//使用饼干
	public GameObject boomTeiXiao;
	
	public AudioClip boomClip;
	
	public GameObject boomPrizeEffect;
	
	public static BossOverAnimation instance = null;
	
	public static BossOverAnimation GetInstance()
	{
		return BossOverAnimation.instance;
	}
	
	void Awake()
	{
		this._transform = transform;
		// The last Awake wins, so the static instance points at the most recently awakened boss.
		BossOverAnimation.instance = this;
	}
	
	void OnEnable()
	{
        tweenRotation.enabled = false;
		
		if(null != boomTeiXiao)
		{
			boomTeiXiao.SetActive(false);
		}	
		
		// PlayBoomPrizeEffect moves the prize effect under this object's parent, so it must be
		// taken back here before it can follow the boss again.
		boomPrizeEffect.transform.parent = transform;
		boomPrizeEffect.transform.localPosition = new Vector3(0,0,-15);
	}
	
	public void PlayerBossOverAnimation()
	{
		//飞蛾防火爆炸动画
		if(null != boomTeiXiao)
		{
			PlayBoomEffect();
			
			if(PlayerSession.getInstance().NowActivityId == 0 && RiskLevelController.GetInstance().NowRiskLevelId == 0)
			{
				PlayBoomPrizeEffect();
			}
		}
		//爆炸声音
		if(null != boomClip)
		{
			MusicManager.GetInstance().PlayMyAudioAtPoint(boomClip);
		}
        //添加道具已经 BOSS 死亡效果
        PlayBossFlyAnimation();
	}
	
	public void PlayBoomEffect()
	{
		//飞蛾防火爆炸动画
		if(null != boomTeiXiao)
		{	
			//强制失活 重复生成。
			boomTeiXiao.SetActive(false);
			// Turning it off and then on restarts its effects even if it is still active from an
			// earlier call.
			boomTeiXiao.SetActive(true);
		}
	}
	
	private void PlayBoomPrizeEffect()
	{
		boomPrizeEffect.transform.parent = transform.parent;
		boomPrizeEffect.SetActive(false);
		boomPrizeEffect.SetActive(true);
	}
	
	private void PlayBossFlyAnimation()
	{
		Vector3 position = _transform.position;
		
		if(PlayerSession.getInstance().NowActivityId == 0 && RiskLevelController.GetInstance().NowRiskLevelId == 0)
		{
			PlayerSession.getInstance().itemController.CreateBossPrizeItems(position); 
		}
		
		//随机10-15度角后飞上天空，然后失活
		startPosition = position;
		switch(PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
		{  
			//注意目前取得的位置方向正确
			case HeroWorldDirection.Forward:
			endPosition = position+new Vector3(-15f,20,100);
			break;
			
			case HeroWorldDirection.Right:
			endPosition = position+new Vector3(0,10,0);
			break;
			
			case HeroWorldDirection.Back:
			endPosition = position+new Vector3(20,10,0);
			break;
			
			case HeroWorldDirection.Left:
			endPosition = position+new Vector3(0,10,0);
			break;		
		}
		
		tweenRotation.enabled = true;
		StopCoroutine("BossDispare");
		// Stopping first keeps a repeated call from running two movement coroutines at once.
		StartCoroutine("BossDispare",position+new Vector3(-15f,20,100));	
	}
	
	public Vector3 startPosition = Vector3.zero;
	public Vector3 endPosition = Vector3.zero;
	IEnumerator BossDispare(Vector3 wantedPosition)
	{
		float time = 0f;
		float spentTime = 2f;
		while(time < spentTime)
		{
			// Each frame lerps from the current position, so the object covers a growing share of
			// the remaining distance. time advances 0.02 per frame rather than by real time, so
			// the move lasts about 100 frames at any frame rate.
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position,wantedPosition,time/spentTime);
			time += 0.02f;
			yield return null;
		}
		CancelInvoke("PlayDialog");
		Invoke("PlayDialog",0.7f);
	}

	private void PlayDialog()
	{
		GamePlayPanelController.getInstance().ShowDialogueText(32007);
		gameObject.SetActive(false);
	}
}
