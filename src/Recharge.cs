/*
 * One purchasable entry in the recharge shop grid. The popup sets its id, price and discount text.
 * A click looks up the RechargeModel by that id and hands it to BuyAndRechargeUtil.Recharge. While
 * the login proxy reports a recharge in progress, a click shows alert 12038 instead, so a second
 * purchase does not start.
 */
using UnityEngine;

public class Recharge : MonoBehaviour {

    public UILabel priceLabel;

    public GameObject disCountSprite;

    public UILabel disCountLabel;

    public Transform rechargeButton;


    public GameObject itemNormal;

    public GameObject itemMix;

    public UILabel mixDiamondLabel;

    public UILabel mixGoldLabel;


    public UILabel normalDiamondNameLabel;

    public UILabel normalDiamondLable;

    public UILabel normalGoldNameLabel;

    public UILabel normalGoldLabel;


    public UILabel nowRechargeLabel;

    private int _id;

    public void SetItemInfo(RechargeModel model) {
    }

    /// <summary>
    /// The config id of this entry, set by RechargePopupPanel and read when the button is clicked.
    /// </summary>
    public int id
    {
        get { return _id; }
        set { _id = value; }
    }

    void Start()
    {
        UIEventListener.Get(rechargeButton.gameObject).onClick += RechargesHandler;
    }

    void RechargesHandler(GameObject go)
    {
        if (LoadingController.Instance.loginProxy.GetIsNowRecharge())
        {
            AlertTextModel priceAlert = ConfigContext.GetInstance().GetAlertTextById(12038);
            Alert.ShowSingle(priceAlert.getText(), priceAlert.getTime());
            return;
        }
        RechargeModel model = ConfigContext.GetInstance().GetRechargeById(id);
        BuyAndRechargeUtil.Recharge(model,true);
    }

	public void SetIcon(string icon) {
    }

	public void SetDisCuont(string count){
		// Concatenating with string.Empty turns a null count into an empty label instead of
		// passing null.
		disCountLabel.text = string.Empty + count;
	}

	public void SetDescribe(string discribe) { 
	
	}
    public void SetPrice(string price)
    {
        priceLabel.text = price;
    }

    public void HideDisCount()
    {
        disCountSprite.SetActive(false);
    }
}
