/*
 * A single day cell in the sign-in popup that holds its day Id and toggles its claimed and
 * selected marks. SignInPopupPanel sets the Id from config and decides which marks each cell
 * shows.
 */
using UnityEngine;

public class SignIn : MonoBehaviour {

    public UILabel countLabel;

    //背景色
    public UISprite backGroundSprite;

    //已领取的
    public UISprite haveGetSprite;

    //选中的
    public UISprite checkSprite;

    //奖励图标
    public UISprite prizeIcon;

    /// <summary>
    /// The config Day this cell stands for. The popup compares it with today's position in the
    /// 7-day cycle.
    /// </summary>
    private int id;

    //显示数量字符
    public void SetCountLabel(string showStr) {
        countLabel.text = showStr;
    }

    public void SetPrizeIcon(string name)
    {
        prizeIcon.spriteName = name;
    }

    public void ChangeBackGround(string background) {
        backGroundSprite.spriteName = background;
    }

    //是否显示已领取
    public void ShowHaveGetSprite() {
        haveGetSprite.gameObject.SetActive(true);
    }

    public void HideHaveGetSprite() {
        haveGetSprite.gameObject.SetActive(false);
    }

    //是否显示选中
    public void ShowCheckSprite() {
        checkSprite.gameObject.SetActive(true);
    }

    public void HideCheckSprite() {
        checkSprite.gameObject.SetActive(false);
    }


    public int Id
    {
        get { return id; }
        set { id = value; }
    }
}
