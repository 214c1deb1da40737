using UnityEngine;

/// <summary>
/// One row of the achievement list: icon, name, description and progress of an achievement,
/// with the finished mark and, inside it, the claim of the prize (the list shows only unclaimed ones).
/// </summary>
public class Achieve : MonoBehaviour
{
	public UISprite achieveIcon;
	public UILabel achieveName;
	public UILabel achieveDesc;
	public UILabel achieveProgress;
	public GameObject finishGameObject;
	public Transform getPrizeButton;
	private int id;

	void Start()
	{
		UIEventListener.Get(getPrizeButton.gameObject).onClick += GetPrizeHandler;
	}

	/// <summary>
	/// The config row gives icon, texts and target; the player's record gives the finish state,
	/// and an unfinished one shows the progress of its type, as the title rows do.
	/// </summary>
	public void ChangeUIInfo(int achieveModelId)
	{
		id = achieveModelId;
		AchieveModel pModel = PlayerSession.getInstance().GetAchieveModelById(achieveModelId);
		AchieveModel cModel = ConfigContext.GetInstance().GetAchieveById(achieveModelId);
		achieveIcon.spriteName = cModel.getAchieveIcon();
		achieveName.text = cModel.getShowName();
		achieveDesc.text = cModel.getShowDesc();
		int progress = cModel.getParameter();
		if (pModel.IsFinish != 1)
		{
			progress = PlayerSession.getInstance().GetAchieveOldProgress(cModel.getAchieveType());
		}
		achieveProgress.text = progress + "/" + cModel.getParameter();
		finishGameObject.SetActive(pModel.IsFinish == 1);
	}

	/// <summary>
	/// Pays the prize ("itemId,count"; the exp was paid on finishing), saves the claim, and the row
	/// goes on to the chain's next unclaimed achievement, or leaves the list at the chain's end.
	/// </summary>
	private void GetPrizeHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		string[] prizeInfo = ConfigContext.GetInstance().GetAchieveById(id).getPrize().Split(new char[]{','});
		int itemId = int.Parse(prizeInfo[0]);
		int itemNum = int.Parse(prizeInfo[1]);
		BuyAndRechargeUtil.SaveItem(itemId, itemNum);
		DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.ChengHaoHuoQu, (VirtualMoneyEnum)itemId, itemNum, PlayerSession.getInstance().GetItemModelById(itemId).getCount());
		PlayerSession.getInstance().SaveAchieveModelIsGet(id);

		AchieveModel next = PlayerSession.getInstance().GetFirstNotGetPrizeAchieveModelByType(id);
		if (next != null)
		{
			ChangeUIInfo(next.Id);
		}
		else
		{
			Destroy(gameObject);
		}
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnReSetAchieveGrid, null);
	}
}
