/*
 * One skill upgrade row. SetUI draws the stars, price, description and name from a
 * SkillLvUpPriceModel for the current level. The buy button spends gold coins to raise the level
 * by one, up to fullLv. The setters must run before SetUI, since SetUI only logs and returns while
 * the model is null. The PlayerSession flag isCanBuySkill gates purchases, so a click that arrives
 * while one is being handled gets a wait alert.
 */
using UnityEngine;

public class SkillLvUp : MonoBehaviour
{
    public Transform buyButton;

    int id;

    /// <summary>
    /// Filled by SetPriceLabel with the next level's cost. DoBuySkillLvUp charges this amount.
    /// </summary>
    public int price;

    private SkillLvUpPriceModel skillPriceModel;

    private int nowHeroId;

    public UISprite iconSprite;

    public UILabel introduceLabel;

    public UILabel skillNameLabel;

    public UISprite[] skillStars;
    
    public UILabel pricelabel;

    public UISprite costIconSprite;

    public GameObject haveFullLevel;

    public string starName = "N115_LevelStar";

    public string kongXinStar = "N115_LevelStarBottom";

    void Start()
    {
        UIEventListener.Get(buyButton.gameObject).onClick += this.BuySkillLvUpHander;
    }

    private void BuySkillLvUpHander(GameObject go)
    {
		MusicManager.GetInstance ().PlayUIAudio (14024);
        if (PlayerSession.getInstance().isCanBuySkill)
        {
            DoBuySkillLvUp();
        }
        else
        {
            Alert.ShowSingle("Please wait !!!");
        }
    }

    private void DoBuySkillLvUp()
    {
        // The flag is lowered for the whole purchase and raised again at the end, on both the
        // bought and the not-bought paths.
        PlayerSession.getInstance().isCanBuySkill = false;
        if (nowLv < fullLv)
        {
            // DoBuySkillLvUp is passed to Buy as a callback. The success steps below run only when
            // Buy returns true.
            bool isCanBuy = BuyAndRechargeUtil.Buy(PlayerSession.getInstance().GoldCoinItemId, price, DoBuySkillLvUp);

            if (isCanBuy)
            {
                AlertTextModel buyAlert = ConfigContext.GetInstance().GetAlertTextById(12003);
                Alert.ShowSingle(buyAlert.getText(), buyAlert.getTime());
                DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Consume, VirtualMoneyReason.SkillUpgrade, (VirtualMoneyEnum)PlayerSession.getInstance().GoldCoinItemId, price,PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount());
                // Saves the new level for this hero and skill type before nowLv is raised locally.
                // SetUI then redraws with the following level's price.
                PlayerSession.getInstance().SaveSkillLevelAndTime(nowHeroId, nowLv + 1,skillPriceModel.getSkillType());
                nowLv++;
                LoadingController.Instance.LogOut();
                SetUI();
            }
        }
        else {
            Alert.ShowSingle("full Levl");
        }
        PlayerSession.getInstance().isCanBuySkill = true;
    }

    public void setId(int id)
    {
        this.id = id;
    }

    public void setSkillLvUpModel(SkillLvUpPriceModel model)
    {
        skillPriceModel = model;
    }

    public void setNowLv(int lv)
    {
        nowLv = lv;
    }

    public void setNowHeroId(int heroId)
    {
        nowHeroId = heroId;
    }

    /// <summary>
    /// Levels run from 1 to fullLv. At fullLv, SetUI hides the buy controls and shows the
    /// full-level marker.
    /// </summary>
    private int fullLv = 5;

    private int nowLv = 1;

    public void SetUI()
    {
        if (skillPriceModel == null)
        {
            Debug.Log("SkillLvUpPriceModel is null in skillLvUp.cs");
            return;
        }
        if (nowLv == fullLv)
        {
            HideBuyButtonAndPriceLabel();
        }
        else
        {
            ShowBuyButtonAndPriceLabel();
        }
        
        SetPriceLabel(skillPriceModel.GetPriceByLv(nowLv+1));
        SetSkillStars(nowLv);
        SetIntroduceLabel(skillPriceModel.getSkillDesc());
        if (skillNameLabel != null)
        {
            skillNameLabel.text = skillPriceModel.getSkillName();
        }
    }

    private void HideBuyButtonAndPriceLabel()
    {
        haveFullLevel.gameObject.SetActive(true);
        buyButton.gameObject.SetActive(false);
        pricelabel.gameObject.SetActive(false);
        costIconSprite.gameObject.SetActive(false);
    }

    private void ShowBuyButtonAndPriceLabel()
    {
        haveFullLevel.gameObject.SetActive(false);
        buyButton.gameObject.SetActive(true);
        pricelabel.gameObject.SetActive(true);
        costIconSprite.gameObject.SetActive(true);
    }




    public void SetIconSprite(string icon)
    {
        iconSprite.spriteName = icon;
    }

    public void SetIntroduceLabel(string text)
    {
        introduceLabel.text = text;
    }

    public void SetSkillStars(int lv)
    {
        // The first lv stars get the filled sprite and the rest get the hollow one. lv 3 with five
        // stars fills indices 0 to 2.
        for (int i = 0; i < lv; i++)
        {
            skillStars[i].spriteName = starName;
        }
        for (int i = lv; i < skillStars.Length; i++)
        {
            skillStars[i].spriteName = kongXinStar;
        }
    }

    public void SetPriceLabel(int prices)
    {
        price = prices;
        pricelabel.text = prices.ToString();
    }
}
