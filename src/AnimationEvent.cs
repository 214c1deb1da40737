using UnityEngine;

/// <summary>
/// 动画系统中的函数
/// </summary>
public class AnimationEvent : MonoBehaviour {

	public GameObject label;//尤奈夫标签。
	public GameObject sprite;
	public GameObject frame;
	public ActivitySuccessPanel activitySuccess;//活动成功界面。
	public Animator prizeNextAnimator;//当转到下个时转的循环投光灯。(初始失活)
	public UISprite bgSprite;
	
	/// <summary>
	/// Shows the game object label,shpire and change spirte of UnityEngine..
	/// </summary>
	void ShowGameObject(){
		label.SetActive(true);
		sprite.SetActive(true);
		bgSprite.spriteName = "N115_PlateFront";
		
	}

	/// <summary>
	/// Frame appears only on the first call while no prize is chosen. After this, haveSelectPrize
	/// stays true, so FlashNext and later calls do nothing.
	/// </summary>
	void ShowFrame(){
		if (activitySuccess.haveSelectPrize == false) {
			//当没有选择奖品时。
			frame.SetActive(true);
		}
		activitySuccess.haveSelectPrize = true; 
	}

	void FlashNext(){
		//使角度下个转的闪几下
		if (activitySuccess.haveSelectPrize == false) {
			activitySuccess.circleTimes++;
			if(prizeNextAnimator != null)
			{
				// isFlash is set here and cleared 0.1 seconds later by PrizeFlash, so the flag
				// acts as a short pulse.
				prizeNextAnimator.SetBool("isFlash",true);
				//延迟执行。(这样才能相应压暗动画)
				Invoke("PrizeFlash",0.1f);
			}

		}
	}

	void PrizeFlash(){
		prizeNextAnimator.SetBool("isFlash",false);
	}
}
