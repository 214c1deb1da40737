using UnityEngine;

/// <summary>
/// One row of the achievement list: icon, name, description and progress of an achievement,
/// with the finished mark.
/// </summary>
public class Achieve : MonoBehaviour
{
	public UISprite achieveIcon;
	public UILabel achieveName;
	public UILabel achieveDesc;
	public UILabel achieveProgress;
	public GameObject finishGameObject;

	/// <summary>
	/// The config row gives icon, texts and target; the player's record gives the finish state,
	/// and an unfinished one shows the progress of its type, as the title rows do.
	/// </summary>
	public void ChangeUIInfo(int achieveModelId)
	{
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
}
