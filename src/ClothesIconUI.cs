/*
 * One clickable clothes icon in the clothes panel. UpdateUI sets which clothes it shows. A click
 * that passes the checks saves the choice, clears every highlight through the panel, highlights
 * this icon and asks HeroSelect to swap the hero model. PlayerSession.IsNowChangeClothes is set
 * before the swap and cleared in ChangeClothesFinish, so further clicks are ignored until the swap
 * finishes.
 */
using UnityEngine;

public class ClothesIconUI : MonoBehaviour
{
    private int id;
    public UISprite clothesIcon;
    public Transform changeClothesButton;
    public GameObject clothesIconBG;
    public GameObject gideAnimator;

    void Start()
    {
        UIEventListener.Get(changeClothesButton.gameObject).onClick += ChangeClothesHandler;
    }

    private void ChangeClothesHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        HeroModel pHeroModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
        // Clicking the clothes already worn does nothing beyond the sound.
        if (pHeroModel.NowSelectClothesId == id)
        {
            return;
        }
        ChangeClothesPanel.GetInstance().nowChangeClothesId = id;
        ClothesModel configClothesModel = PlayerSession.getInstance().GetClothesModelById(id);
        // While a swap is running, the click only updates nowChangeClothesId.
        if (PlayerSession.getInstance().IsNowChangeClothes)
        {
            return;
        }
        DoChangeClothes(pHeroModel);
    }

    private void ShowClothes()
    {
        PlayerSession.getInstance().IsNowChangeClothes = true;
        ChangeClothesPanel.GetInstance().DoCloseSelectBG();
        SetSelectBG(true);
        HeroSelect.getInstance().ChangeHeroClothes(id, new HeroSelect.ChangeHeroClothesFinish(ChangeClothesFinish), PlayerSession.getInstance().CurrentHeroIndex);
    }

    private void DoChangeClothes(HeroModel heroModel)
    {
        PlayerSession.getInstance().IsNowChangeClothes = true;
        // The selection is saved before the model swap starts.
        PlayerSession.getInstance().SaveNowHeroSelectClothesId(heroModel.Id, id);
        // Clears every icon's highlight first, so only this icon ends up highlighted.
        ChangeClothesPanel.GetInstance().DoCloseSelectBG();
        SetSelectBG(true);
        HeroSelect.getInstance().ChangeHeroClothes(id, new HeroSelect.ChangeHeroClothesFinish(ChangeClothesFinish), PlayerSession.getInstance().CurrentHeroIndex);
    }

    /// <summary>
    /// Called by HeroSelect when the swap ends; releases the lock and refreshes the panel text for
    /// this clothes.
    /// </summary>
    private void ChangeClothesFinish()
    {
        PlayerSession.getInstance().IsNowChangeClothes = false;
        ChangeClothesPanel.GetInstance().SelectClothes(id, null);
    }

    public void UpdateUI(int closthId)
    {
        // The id must be set before any click, since the handlers compare and save it.
        id = closthId;
        ClothesModel configModel = ConfigContext.GetInstance().GetClothesModelById(closthId);
        clothesIcon.spriteName = configModel.getIcon();
    }

    public void SetSelectBG(bool flag)
    {
        if (flag)
        {
            clothesIconBG.SetActive(true);
        }
        else
        {
            clothesIconBG.SetActive(false);
        }
    }

    public void ChangeTeXiao(bool flag)
    {
        if (gideAnimator != null)
        {
            gideAnimator.gameObject.SetActive(flag);
        }
    }

}
