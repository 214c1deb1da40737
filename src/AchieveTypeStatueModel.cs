/*
 * Groups one type's achievements in insertion order and uses them as a chain: the first entry
 * whose IsFinish is 0 is the current one. OperationThisType adds new progress to the stored total
 * for that achievement's type, saves the total, and once it reaches the achievement's threshold
 * marks it finished, grants its experience, saves it, and returns its id. Achievements must
 * therefore be added in the order they are meant to be completed.
 */
using UnityEngine;
using System.Collections.Generic;

public class AchieveTypeStatueModel
{
	private bool isFinishAllThisType;
	private List<AchieveModel> achieveList = new List<AchieveModel> ();
	
	public bool IsFinishAll {
		get {
			return isFinishAllThisType;
		}
		set {
			isFinishAllThisType = value;
		}
	}

	//初始化该类型解於这种类型的成就
	public void AddAchieveToList (AchieveModel model)
	{		
		achieveList.Add (model);
	}
	
	//获取该类型的第一个未完成的成就数据
	public AchieveModel GetFirstNotFinishAchieveInThisType ()
	{
		// An empty list counts as a fully finished type.
		if (achieveList == null || achieveList.Count == 0) {
			IsFinishAll = true;
			return null;
		}
		
		for (int i = 0; i < achieveList.Count; i++) {
			if (achieveList [i].IsFinish == 0) {
				return achieveList [i];
			}
		}
		// IsFinishAll is only ever set to true in this class, never cleared.
		IsFinishAll = true;
		return null;
	}
	
	
	//成就进度，通知成就管理器update
	//0,累计 1，单次 
	public int OperationThisType (int progress, int type)
	{
		int getAchieveId = 0;
		AchieveModel model = GetFirstNotFinishAchieveInThisType ();
		//判断这类成就是否都已经完成
		if (model != null) {
			//1区分类型 累计还是当次
			int oldProgress = 0;
			// Threshold, experience, type and custom id come from the configured copy, while the
			// finish flags are written to the list's own model.
			AchieveModel config = ConfigContext.GetInstance ().GetAchieveById (model.Id);
			// A type other than 0 or 1 leaves oldProgress at 0, so only the new progress is
			// counted.
			switch (type) {
			//0，累计
			case 0:
				oldProgress = PlayerSession.getInstance ().GetAchieveOldProgress (config.getAchieveType ());
				break;
			//1，单次
			case 1:
				oldProgress = PlayerSession.getInstance ().GetOnceAchieveProgress (config.getAchieveType ());
				break;
			}
			
			//更新服务器数据库的总进度
			int totalProgress = oldProgress + progress;
			PlayerSession.getInstance ().SaveAchieveTotalInfo (config.getAchieveType (), totalProgress);
			if (totalProgress >= config.getParameter ()) {//主要看总进度是否大于该当前成就的完成参数
				//进入该类型下一次成就
				model.IsFinish = 1;
				model.ShowOrder = 0;
				PlayerSession.getInstance ().SavePlayerLvAndExp (config.getExp ());
				PlayerSession.getInstance ().UpdateAchieveAndSave (model);
				getAchieveId = model.Id;
				SaveCustomChengHao(config.getCustomId());

			}
			
		}
		
		// Returns 0 when nothing completed; at most one achievement completes per call, even if
		// the total also passes the next threshold.
		return getAchieveId;
	}

	void SaveCustomChengHao(int id)
	{
		PlayerSession.getInstance().saveCustomData_Finished(id);
	}
	
	
}
