/*
 * Shows one recharge product and starts its purchase. UpdateUI fills icon, discount, name, item
 * and price from a RechargeModel and keeps the model for the buy button. With isRechargeTips set,
 * the same component works as a standalone tips popup: buying hides it, and the close button also
 * resets the purchase delegate, restarts a pending gameplay countdown and clears the purchase
 * flags. Both paths show the 3D models again on whichever pop controllers exist.
 */
using UnityEngine;

public class RechargeUI : MonoBehaviour {
    /// <summary>
    /// Set by UpdateUI; until then a buy press charges nothing.
    /// </summary>
    RechargeModel rechargeModel;
    public UISprite iconSprite;
    public UILabel discountLabel;
	
    public GameObject discountGameObject;
	
    public UILabel nameLabel;
    public UISprite itemIconSprite;
    public UILabel itemNumLabel;
    public UILabel showPricelabel;
    public Transform buyButton;

    public GameObject rechargeTipsCloseButton;
    /// <summary>
    /// Switches the component to tips-popup behavior for both close and buy.
    /// </summary>
    public bool isRechargeTips;

    void Start()
    {
        UIEventListener.Get(buyButton.gameObject).onClick += BuyButtonHandler;

        // The close button is wired only in tips mode and only when it is assigned.
        if (isRechargeTips && rechargeTipsCloseButton != null)
        {
            UIEventListener.Get(rechargeTipsCloseButton.gameObject).onClick += CloseButtonHandler;
        }
    }

    private void CloseButtonHandler(GameObject go)
    {
        // The delegate is reset before the popup hides.
        BuyAndRechargeUtil.ResetDelegate();
        this.gameObject.SetActive(false);

        //关闭计时器
        if (PlayerSession.getInstance().IsShowRechargeTipsOnGamePlay)
        {
            // The flag is cleared first, so the countdown restarts at most once per tips popup.
            PlayerSession.getInstance().IsShowRechargeTipsOnGamePlay = false;
            if (PopViewGamePlayControl.getInstance() != null)
            {
                PopViewGamePlayControl.getInstance().StartCountDownTime();
            }
        }

        //1060 出现充值弹框，关闭，短代不监听
        PlayerSession.getInstance().IsDuanDaiBuyItem = 0;

        // Clears the purchase flag along with IsDuanDaiBuyItem above.
        PlayerSession.getInstance().isBuyItem = false;
        if (PopViewGamePlayControl.getInstance() != null)
        {
            // Each controller is checked for null because the popup may be open in gameplay or in
            // the menus.
            PopViewGamePlayControl.getInstance().Show3Dmodel(true);
        }
        if (PopViewCloseControl.GetInstance() != null)
        {
            PopViewCloseControl.GetInstance().Show3Dmodel(true);
        }
    }

    public void UpdateUI(RechargeModel model)
    {
        rechargeModel = model;
        if (iconSprite != null)
        {
            iconSprite.spriteName = model.Icon;
        }
        // Discount is compared as the string "0"; any other value, an empty string included, shows
        // the discount object and puts the text in discountLabel unchanged.
        if ("0".Equals(model.Discount))
        {
            if (discountGameObject != null)
            {
                discountGameObject.SetActive(false);
            }
        }
        else
        {
            if (discountGameObject != null)
            {
                discountGameObject.SetActive(true);
            }
            if (discountLabel != null)
            {
                discountLabel.text = model.Discount;
            }
        }

        if (nameLabel != null)
        {
            nameLabel.text = model.Name;
        }

        // The item is looked up by ItemId only for its icon; the amount shown comes from the
        // recharge model.
        ItemModel itemModel = ConfigContext.GetInstance().GetItemById(model.ItemId);
        if (itemIconSprite != null)
        {
            itemIconSprite.spriteName = itemModel.getIcon();
        }

        if (itemNumLabel != null)
        {
            itemNumLabel.text = model.ItemNum.ToString();
        }

        if (showPricelabel != null)
        {
            showPricelabel.text = model.getShowPrice().ToString();
        }
    }

    private void BuyButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);

		// When a recharge is already running, alert 12038 is shown and the press ends here, so a
		// tips popup stays open.
		if( LoadingController.Instance.loginProxy.GetIsNowRecharge() ){
			AlertTextModel alertModel = ConfigContext.GetInstance().GetAlertTextById(12038);
			Alert.ShowSingle(alertModel.getText(), alertModel.getTime());
			return;
		}
        if (rechargeModel != null)
        {
			// Recharge is called only when UpdateUI has supplied a model.
			BuyAndRechargeUtil.Recharge(rechargeModel, true);
        }
        else
        {

        }

        // Tips mode hides the popup right after starting the recharge, but unlike the close button
        // it leaves the delegate and flags as they are.
        if (isRechargeTips)
        {
            this.gameObject.SetActive(false);
            if (PopViewGamePlayControl.getInstance() != null)
            {
                PopViewGamePlayControl.getInstance().Show3Dmodel(true);
            }
            if (PopViewCloseControl.GetInstance() != null)
            {
                PopViewCloseControl.GetInstance().Show3Dmodel(true);
            }
        }
    }
}
