/*
 * Shows the popup for a newly finished achievement title, with its icon and sure, close and share
 * buttons. GetInstance returns the component stored by Awake, ChangeUIInfo resets the buttons and
 * plays a scale-in, and both sure and close run CloseTitle. During gameplay CloseTitle shows the
 * next finished achievement if there is one, otherwise it closes the pop. isCanShareNow lets only
 * one share start until CloseTitle runs, either from a button or as the share callback.
 */
using UnityEngine;

public class ShowFinishTitleSuccess : MonoBehaviour {

    public UISprite clothesIcon;
    public Transform sureButton;
	public Transform closeButton;
    public Transform shareButton;
    public GameObject GameIcon;
    private static ShowFinishTitleSuccess instance = null;

    public static ShowFinishTitleSuccess GetInstance()
    {
        return instance;
    }
    void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start()
    {
		// Close and sure share one handler, so both behave the same.
		UIEventListener.Get(closeButton.gameObject).onClick += SureButtonHandler;
        UIEventListener.Get(sureButton.gameObject).onClick += SureButtonHandler;
        UIEventListener.Get(shareButton.gameObject).onClick += ShareButtonHandler;
    }

    void SureButtonHandler(GameObject go)
    {
        CloseTitle();
    }

	private void CloseTitle(){
        // Share is allowed again whenever the popup closes, including when CloseTitle runs as a
        // share callback.
        PlayerSession.getInstance().isCanShareNow = true;
        if (PopViewCloseControl.GetInstance() != null)
        {
            PopViewCloseControl.GetInstance().CloseAllPop();
        }
        if (PopViewGamePlayControl.getInstance() != null)
        {
			//检查是否还有完成的称号奖励，如果有，继续显示
			if( PlayerSession.getInstance().GetIsHaveNewFinishAchieve() ){
				// Reopens the pop for the first remaining finished achievement, so several titles
				// are shown one after another.
				PopViewGamePlayControl.getInstance().ShowFinishTitlePop();
                ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(PlayerSession.getInstance().GetFirstNewFinishAchieve());
			}else{
            	PopViewGamePlayControl.getInstance().CloseFinishTitlePop();
			}
        }
	}

    void ShareButtonHandler(GameObject go)
    {
        // Ignores presses while a share is pending; the flag is cleared here and set again in
        // CloseTitle.
        if (!PlayerSession.getInstance().isCanShareNow)
        {
            return;
        }
        PlayerSession.getInstance().isCanShareNow = false;
       
        if (PlayerSession.getInstance().PlayerInfo.IsGetEveryDaySharePrize == 0)
        {
            // While IsGetEveryDaySharePrize is 0 the WeChat share is used; otherwise the screen is
            // captured and shared.
            AndroidSDKManager.GetInstance().WeiChatShare(CloseTitle);
        }
        else
        {
            // Shows GameIcon and hides the sure and share buttons before the capture, so the
            // captured image shows the icon instead of those buttons.
            GameIcon.SetActive(true);
            sureButton.gameObject.SetActive(false);
            shareButton.gameObject.SetActive(false);
            AndroidSDKManager.GetInstance().CaptureScreenAndShare(0.0f, 0.0f, 1.0f, 1f, CloseTitle);
        }
    }
    public void ChangeUIInfo(AchieveModel configModel)
    {
        // Undoes the capture layout from ShareButtonHandler, so each new title starts with its
        // buttons visible.
        GameIcon.SetActive(false);
        sureButton.gameObject.SetActive(true);
        shareButton.gameObject.SetActive(true);

        if (clothesIcon != null)
        {
            clothesIcon.spriteName = configModel.getAchieveIcon();
        }

        ScalePrize(this.gameObject, 0.2f, Vector3.one);
    }



    public void ScalePrize(GameObject go, float time, Vector3 maxScale)
    {
        // Sets the scale to zero first so the tween always grows from nothing to maxScale over
        // time seconds, 0.2 here.
        go.transform.localScale = Vector3.zero;
        TweenScale.Begin(go, time, maxScale);
    }
}
