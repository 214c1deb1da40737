using UnityEngine;

/// <summary>
/// 未解锁的角色和形象界面
/// </summary>
public class PopUnlockHeroPanel : MonoBehaviour {

    /// <summary>
    /// Shows the lock message for the selected hero's current clothes and, on the unlock button,
    /// picks how to unlock. The tip comes from two checks: whether the clothes config's getIsMoRen
    /// is nonzero and whether the hero is unlocked. DoUnlockClothes opens the Update pop if the
    /// clothes are already unlocked, sends two particular clothes ids to gift-pack pops, and
    /// otherwise calls BuyAndRechargeUtil.UnlockClothes with closeUnclockPop and itself as
    /// callbacks.
    /// </summary>
    public GameObject n115_unlockButton;
	public GameObject yiChangGameObjcet; //是否打开换个形象界面
	public UILabel tipsLabel;
	
	private void OnEnable(){

		// IsUnLock is read from the session's hero and clothes models, while getIsMoRen comes from
		// the clothes config.
		HeroModel configModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
		ClothesModel model = PlayerSession.getInstance().GetClothesModelById(configModel.NowSelectClothesId);
        ClothesModel xmlClothesModel = ConfigContext.GetInstance().GetClothesModelById(configModel.NowSelectClothesId);

        // Shown on every enable; it is hidden only when a gift-pack pop is opened in place of a
        // purchase.
        yiChangGameObjcet.SetActive(true);
		//是否是角色的默认形象
		if( xmlClothesModel.getIsMoRen() != 0 ){
			//判断该角色是否解锁
			if( configModel.IsUnLock == 1 ){
				// Nonzero getIsMoRen with an unlocked hero: only the clothes need unlocking.
				tipsLabel.text = "形象尚未解锁，是否解锁该形象?";
			}else{
				// Nonzero getIsMoRen with a locked hero: the tip names the hero from the hero
				// config.
				HeroModel heroModel = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
				tipsLabel.text = heroModel.getShowName() + "未解锁,请先解锁" + heroModel.getShowName();
			}
		}else{
			// A zero getIsMoRen gets this tip whether or not the hero is unlocked.
			tipsLabel.text = "角色尚未解锁，是否解锁该角色?";
		}
		
	}
	
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(n115_unlockButton).onClick += N115_UpdateButtonHandler;
    }

    public void N115_UpdateButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        DoUnlockClothes();
    }

    //解锁角色
    private void DoUnlockClothes()
    {
		// Looks everything up again on each press, since the callback path can run this method
		// again after state has changed.
		HeroModel configModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
		ClothesModel model = PlayerSession.getInstance().GetClothesModelById(configModel.NowSelectClothesId);
        ClothesModel xmlClothesModel = ConfigContext.GetInstance().GetClothesModelById(configModel.NowSelectClothesId);
		//已经解锁
		if( model.IsUnLock == 1 ){
			// Clothes already unlocked in the session skip any purchase and open the Update pop.
			PopViewCloseControl.GetInstance().ShowPop( MenuPopEnum.Update );
		}else if( xmlClothesModel.getIsMoRen() != 0 ){//是默认形象
            int newClothesId = 0;
            // With the hero unlocked the selected clothes are unlocked; otherwise the id returned
            // by getIsMoRen is used as the clothes id to unlock.
            if( configModel.IsUnLock == 1 ){
                //解锁形象
                newClothesId = configModel.NowSelectClothesId;
            }else{
                //解锁角色
                newClothesId = xmlClothesModel.getIsMoRen();
            }
            // These two clothes ids open gift-pack pops instead of a direct unlock, in both the
            // nonzero and zero getIsMoRen branches.
            if (newClothesId == MyParameter.myyMoRenClothesId)
            {
                yiChangGameObjcet.SetActive(false);
                PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.MYYDaLiBao);
            }
            else if (newClothesId == MyParameter.xyyCunJieClothesId)
            {
                yiChangGameObjcet.SetActive(false);
                PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.XYYNewYearClothes);
            }
            else
            {
                BuyAndRechargeUtil.UnlockClothes(newClothesId, closeUnclockPop, DoUnlockClothes);
            }
		}else if( configModel.NowSelectClothesId == MyParameter.myyMoRenClothesId ){
			yiChangGameObjcet.SetActive(false);
			PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.MYYDaLiBao);
		}else if(configModel.NowSelectClothesId == MyParameter.xyyCunJieClothesId){
			yiChangGameObjcet.SetActive(false);
			PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.XYYNewYearClothes);
		}else{
			// UnlockClothes receives closeUnclockPop and DoUnlockClothes as its two callbacks.
			BuyAndRechargeUtil.UnlockClothes(configModel.NowSelectClothesId, closeUnclockPop, DoUnlockClothes);
		}
    }

    void closeUnclockPop(int clothesId)
    {
        // Closes every pop and refreshes ChangeClothesPanel.
        PopViewCloseControl.GetInstance().CloseAllPop();
        ChangeClothesPanel.GetInstance().UpdateClothes();
    }
}
