/*
 * Handles one achievement title entry: it shows the achievement icon for its id, marks the entry
 * if it is the equipped title, and on click either equips the title (HaveGet) or opens the
 * Challenge pop (NotGet). setId must be called before ChangeThisUI or a click, since both look the
 * achievement up by id.
 */
using UnityEngine;

public class PlayInfo_TileNameUI : MonoBehaviour {

    /// <summary>
    /// Achievement id set through setId; it selects both the icon and the title to equip.
    /// </summary>
    int id;
    public UISprite selectSpriteButton;
    public UISprite titleSelectSprite;

    /// <summary>
    /// Decides what a click does; a value other than HaveGet or NotGet makes the click only play
    /// the sound.
    /// </summary>
    public TileNameType tileNameType;

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(selectSpriteButton.gameObject).onClick+=SelectHandler;
    }
    public void setId(int outId)
    {
        id = outId;
    }

    public void ChangeThisUI()
    {
        AchieveModel model = ConfigContext.GetInstance().GetAchieveById(id);
        selectSpriteButton.spriteName = model.getAchieveIcon();
        if (titleSelectSprite != null)
        {
            // The marker is shown only on the entry whose id equals the player's current
            // NowTitleId.
            if (id == PlayerSession.getInstance().PlayerInfo.NowTitleId)
            {
                titleSelectSprite.gameObject.SetActive(true);
            }
            else
            {
                titleSelectSprite.gameObject.SetActive(false);
            }
        }
    }

    public void CloseSelectUI()
    {
        titleSelectSprite.gameObject.SetActive(false);
    }
    
    private void  SelectHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
		switch(tileNameType){
			case TileNameType.HaveGet:
		        // Clicking the already equipped title returns early, so nothing is saved or sent
		        // again.
		        if (id == PlayerSession.getInstance().PlayerInfo.NowTitleId)
            {
                return;
            }
            AchieveModel model = ConfigContext.GetInstance().GetAchieveById(id);
            // The title is stored by the achievement's show name, then the selection is saved by
            // id before the player info views and title label are refreshed.
            PlayerSession.getInstance().ChangePlayerTitle(model.getShowName());
            PlayerSession.getInstance().SaveAchieveModelIsSelect(id);
            N115_PlayerInfo.GetInstance().DoUpdateChildUI();
            N115_PlayerInfo.GetInstance().UpdateTitleLabel();
            titleSelectSprite.gameObject.SetActive(true);
            // Notifies the UI listening for OnShowPlayerLever after the change.
            NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowPlayerLever, null);
				break;
			case TileNameType.NotGet:
				PopViewCloseControl.GetInstance ().ShowPop (MenuPopEnum.Challenge);
				PopViewCloseControl.GetInstance().challengeButtonSelect.ChangeButton(2);
				break;
		}

    }
	
}
