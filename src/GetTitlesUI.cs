/*
 * Shows one title (achievement) row. It fills the row from the player's saved state and the config
 * for its id. It lets the player pick a finished title, or complete an unfinished one by spending
 * the configured item. setId must run before ChangeThisUI, DoJump or SelectHandler, since each
 * looks up data by that id.
 */
using UnityEngine;

public class GetTitlesUI : MonoBehaviour 
{

	private int id;
	public UISprite titleIcon;
	public UILabel titleDesc;
	public UILabel titleProgress_Total;
	public UILabel titleProgress_now;

	public UISprite titleProgress_Bar;
	public Transform titleSelectButton;
	public GameObject titleSelectGameObject;
	public UISprite titleSelectSprite;
	public GameObject titleJumpGameObject;
	public UIProgressBar progressBar;
	/// <summary>
	/// Bar sprite width set by DoJump when a title is bought outright; defaults to 193.
	/// </summary>
	public int progress_Distance = 193;

	private void Start()
	{
		UIEventListener.Get (titleSelectButton.gameObject).onClick += SelectHandler;
		UIEventListener.Get (titleJumpGameObject).onClick += JumpHandler;
	}

	public void setId(int outId)
	{
		id = outId;
	}

	public void ChangeThisUI()
	{
		AchieveModel achieveModel = PlayerSession.getInstance().GetAchieveModelById(id);
		AchieveModel achieveConfig = ConfigContext.GetInstance().GetAchieveById(id);
		titleIcon.spriteName = achieveConfig.getAchieveIcon();
		titleDesc.text = achieveConfig.getShowDesc();
		titleProgress_Total.text = achieveConfig.getParameter().ToString();

		// Progress is read per achievement type, not per id, so titles of the same type share this
		// count.
		int oldProgress = PlayerSession.getInstance().GetAchieveOldProgress(achieveConfig.getAchieveType());

		//已完成成就进度
		if(achieveModel.IsFinish == 1)
		{
			titleProgress_now.text = achieveConfig.getParameter().ToString();
			progressBar.value = 1.0f;
			titleProgress_Bar.gameObject.SetActive(true);
			titleSelectGameObject.SetActive(true);
			titleJumpGameObject.SetActive(false);

			// Only the currently worn title shows the selected marker.
			if(id == PlayerSession.getInstance().PlayerInfo.NowTitleId)//当前选择的id
			{
				titleSelectSprite.gameObject.SetActive(true);
			}
			else
			{
				titleSelectSprite.gameObject.SetActive(false);
			}
		}
		else//未完成成就进度
		{
			titleSelectGameObject.SetActive(false);
			titleJumpGameObject.SetActive(true);
			titleProgress_now.text = oldProgress.ToString();

			// A zero count hides the bar. Otherwise it shows the ratio, e.g. 30 of 100 gives 0.3.
			if(oldProgress == 0)
			{
				titleProgress_Bar.gameObject.SetActive(false);
			}
			else
			{
				titleProgress_Bar.gameObject.SetActive(true);
				progressBar.value = (float)oldProgress / (float)achieveConfig.getParameter();
			}

			string[] prizeInfo = achieveConfig.getPrize().Split(new char[]{','});
			int itemId = int.Parse(prizeInfo[0]);
			string itemNum = prizeInfo[1];
		}
	}

	private void JumpHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		DoJump();
	}

	/// <summary>
	/// Reads the configured prize as "itemId,count" and asks BuyAndRechargeUtil.Buy to spend it,
	/// passing DoJump itself as the callback argument.
	/// </summary>
	private void DoJump()
	{
		AchieveModel achieveConfig = ConfigContext.GetInstance().GetAchieveById(id);
		string[] prizeInfo = achieveConfig.getPrize().Split(new char[]{','});
		int itemId = int.Parse(prizeInfo[0]);
		int itemNum = int.Parse(prizeInfo[1]);

		// Only on a true result does the title count as earned. The type total is saved as the
		// full parameter, the title is marked finished and the row switches to its finished look.
		if(BuyAndRechargeUtil.Buy(itemId,itemNum,DoJump))
		{
			AlertTextModel model = ConfigContext.GetInstance().GetAlertTextById(12009);
			Alert.ShowSingle(model.getText(),model.getTime());

			AchieveModel achieveModel = PlayerSession.getInstance().GetAchieveModelById(id);
			PlayerSession.getInstance().SaveAchieveTotalInfo(achieveConfig.getAchieveType(),achieveConfig.getParameter());
			PlayerSession.getInstance().SaveAchieveModelIsFinish(id);

			titleProgress_now.text = achieveConfig.getParameter().ToString();
			// This path widens the bar sprite to progress_Distance instead of setting
			// progressBar.value as ChangeThisUI does.
			titleProgress_Bar.width = (int)progress_Distance;
			titleProgress_Bar.gameObject.SetActive(true);
			titleSelectGameObject.SetActive(true);
			titleJumpGameObject.SetActive(false);

			// item change event
			DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Consume,VirtualMoneyReason.ChengHaoHuoQu,(VirtualMoneyEnum)itemId, itemNum,PlayerSession.getInstance().GetItemModelById(itemId).getCount());
		}
	}

	private void SelectHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);

		// Picking the title already worn does nothing, not even a redraw.
		if(id == PlayerSession.getInstance().PlayerInfo.NowTitleId)
		{
			return;
		}

		AchieveModel achieveConfig = ConfigContext.GetInstance().GetAchieveById(id);
		PlayerSession.getInstance().ChangePlayerTitle(achieveConfig.getShowName());

		PlayerSession.getInstance().SaveAchieveModelIsSelect(id);

		titleSelectSprite.gameObject.SetActive(true);

		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowPlayerLever,null);
		// The second notification is named for redrawing the title rows. That redraw is what hides
		// the marker on the previously worn title, since this row only turns its own marker on.
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.TitlesSelectedResetUI,null);
	}
}
