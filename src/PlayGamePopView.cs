/*
 * Popup that, on enable, shows the opaque mask and fills the two top labels with the gold coin and
 * diamond item counts from the session. Its back button hides both the popup and that mask.
 */
using UnityEngine;

public class PlayGamePopView : MonoBehaviour {


    public GameObject backButton;

    public UILabel topPopStar;
    public UILabel topPopGem;

    public GameObject mask_Opaque;


  

    void Awake()
    {
        UIEventListener.Get(backButton).onClick += BackButtonButtonHandler;
    }



    void OnEnable()
    {
        mask_Opaque.SetActive(true);
        ItemModel iModel = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId);
        topPopStar.text = iModel.getCount().ToString();

        ItemModel rModel = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId);
        topPopGem.text = rModel.getCount().ToString();
    }
    void BackButtonButtonHandler(GameObject go)
    {
        gameObject.SetActive(false);
        mask_Opaque.SetActive(false);
    }

}
