/*
 * Grants the login prize of 888 gold coins at most once, guarded by the player's
 * IsGet360LoginPrize flag, then closes all popups and hides the prize button on the main menu when
 * it exists.
 */
using UnityEngine;

public class Login360Prize : MonoBehaviour
{
    public GameObject getPrizeButton;
	
    void Start()
    {
        UIEventListener.Get(getPrizeButton).onClick += GetPrizeHandler;
    }

    public void GetPrizeHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        //give items.
        if (PlayerSession.getInstance().PlayerInfo.IsGet360LoginPrize == 0)
        {
            // Coins are saved before the flag, so a repeat click after the flag is set only closes
            // the popups.
            BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 888);
            PlayerSession.getInstance().SaveHaveGet360LoginPrize();
        }
        
        PopViewCloseControl.GetInstance().CloseAllPop();
        if (MainMenuPanel.main != null)
        {
            MainMenuPanel.main.Close360LoginPrizeButton();
        }
    }
}
