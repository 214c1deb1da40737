/*
 * Grants the daily share prize, 888 of the gold coin item, only while IsGetEveryDaySharePrize is
 * 0. It then closes the popup through PopViewCloseControl, or through PopViewGamePlayControl if
 * the first is absent, and tells the SDK manager it has finished.
 */
using UnityEngine;

public class WeiChatSharePrize : MonoBehaviour {
	public GameObject getPrizeButton;

	// Use this for initialization
	void Start () {
		UIEventListener.Get(getPrizeButton).onClick += this.GetPrizeHandler;
	}

	public void GetPrizeHandler(GameObject go){
		MusicManager.GetInstance().PlayUIAudio(14024);
		
		if(PlayerSession.getInstance().PlayerInfo.IsGetEveryDaySharePrize == 0)
		{
			BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId,888);
			PlayerSession.getInstance().SaveIsGetSharePrize(1);
		}
		
		if(PopViewCloseControl.GetInstance() != null)
			PopViewCloseControl.GetInstance().CloseAllPop();
		else if(PopViewGamePlayControl.getInstance() != null)
			PopViewGamePlayControl.getInstance().CloseWeiChatPrizePop();
		AndroidSDKManager.GetInstance().OnGetSharePrizeFinish();
		
	}
}
