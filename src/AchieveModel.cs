/*
 * Holds one achievement: configured data (completion threshold, next achievement id, prize text,
 * experience reward, icon, text, custom id and type) together with the player's state for it
 * (finished flag, prize-claimed flag and display order). Values are stored through a mix of C#
 * properties and get/set method pairs, with no checks on any of them. setAchieveType turns the
 * integer type code read from configuration into an AchieveTypeEnum value. AchieveTypeStatueModel
 * reads the id, finished flag, threshold, experience, custom id and type to decide when the
 * achievement is completed.
 */
using UnityEngine;

public class AchieveModel
{
	//id
	private int id;
	//完成类型
	private int completeType;
	//参数
	private int parameter;
	//下一个成就id
	private int nextId;
	//奖励
	private string prize;	
	//成就奖励经验
	private int exp;	
	//是否完成
	private int isFinish;
	//是否领取奖励
	private int isGetPrize;
	//客户端显示顺序 数字由大到小顺序现实 0为已经完成
	private int showOrder;
	
	//成就icon
	private string achieveIcon;
	//描述
	private string showDesc;
	//显示标题
	private string showName;

	//成就类型
	private AchieveTypeEnum achieveType;
	
	/// <summary>
	/// Passed to PlayerSession.saveCustomData_Finished when the achievement completes.
	/// </summary>
	private int customId;

	/// <summary>
	/// Leaves every field at its default: 0 for numbers, null for strings, and the zero value of
	/// AchieveTypeEnum for the type.
	/// </summary>
	public AchieveModel ()
	{

	}

	public int Id {
		get {
			return id;
		}
		set {
			id = value;
		}
	}
	
	public int IsFinish {
		get {
			return isFinish;
		}
		set {
			isFinish = value;
		}
	}
	
	public int IsGetPrize {
		get {
			return isGetPrize;
		}
		set {
			isGetPrize = value;
		}
	}
	
	public int ShowOrder {
		get {
			return showOrder;
		}
		set {
			showOrder = value;
		}
	}
	
	public void setCompleteType (int completeType)
	{
		this.completeType = completeType;
	}
	
	public int getCompleteType ()
	{
		return this.completeType;
	}


	public int getParameter ()
	{
		return this.parameter;
	}

	
	public void setParameter (int parameter)
	{
		this.parameter = parameter;
	}
	
	public int getNextId ()
	{
		return this.nextId;
	}

	
	public void setNextId (int nextId)
	{
		this.nextId = nextId;
	}

	
	public string getPrize ()
	{
		return this.prize;
	}

	
	public void setPrize (string prize)
	{
		this.prize = prize;
	}

	
	public int getExp ()
	{
		return this.exp;
	}

	
	public void setExp (int exp)
	{
		this.exp = exp;
	}
	
	public int getCustomId ()
	{
		return this.customId;
	}

	
	public void setCustomId (int _customId)
	{
		this.customId = _customId;
	}
	

	public string getAchieveIcon ()
	{
		return this.achieveIcon;
	}

	
	public void setAchieveIcon (string achieveIcon)
	{
		this.achieveIcon = achieveIcon;
	}

	
	public string getShowDesc ()
	{
		return this.showDesc;
	}

	
	public void setShowDesc (string showDesc)
	{
		this.showDesc = showDesc;
	}
	
	public string getShowName ()
	{
		return this.showName;
	}

	
	public void setShowName (string showName)
	{
		this.showName = showName;
	}
	
	/// <summary>
	/// Codes 1 to 17, 19 to 25, 30 and 40 are mapped; any other code, such as 18 or 26, matches no
	/// case and leaves achieveType unchanged, so on a fresh model it keeps the enum's zero value.
	/// </summary>
	public void setAchieveType (int input)
	{		
		switch (input) {
		case 1:
			this.achieveType = AchieveTypeEnum.TotalRunDistance;
			break;
		case 2:
			this.achieveType = AchieveTypeEnum.OnceRunDistance;
			break;
		case 3:
			this.achieveType = AchieveTypeEnum.TotalDown;
			break;
		case 4:
			this.achieveType = AchieveTypeEnum.OnceDownCount;
			break;
		case 5:
			this.achieveType = AchieveTypeEnum.TotalJump;
			break;
		case 6:
			this.achieveType = AchieveTypeEnum.OnceJumpCount;
			break;
		case 7:
			this.achieveType = AchieveTypeEnum.TotalKillBoss;
			break;
		case 8:
			this.achieveType = AchieveTypeEnum.TotalGoldCoin;
			break;
		case 9:
			this.achieveType = AchieveTypeEnum.OnceGetGoldCoinCount;
			break;
		case 10:
			this.achieveType = AchieveTypeEnum.TotalRelive;
			break;
		case 11:
			this.achieveType = AchieveTypeEnum.TotalUseWingItem;
			break;
		case 12:
			this.achieveType = AchieveTypeEnum.TotalUseMangetItem;
			break;
		case 13:
			this.achieveType = AchieveTypeEnum.TotalUseShieldItem;
			break;
		case 14:
			this.achieveType = AchieveTypeEnum.TotalUseDoubleGoldCoinItem;
			break;
		case 15:
			this.achieveType = AchieveTypeEnum.TotalRoleUnlock;
			break;
		case 16:
			this.achieveType = AchieveTypeEnum.TotalGameTimes;
			break;
		case 17:
			this.achieveType = AchieveTypeEnum.TotalRoleFullLv;
			break;
		case 19:
			this.achieveType = AchieveTypeEnum.TotalSignInDays;
			break;
		case 20:
			this.achieveType = AchieveTypeEnum.TotalBuyMixItems;
			break;
		case 21:
			this.achieveType = AchieveTypeEnum.TotalBuyWingItem;
			break;
		case 22:
			this.achieveType = AchieveTypeEnum.TotalBuyMangetItem;
			break;
		case 23:
			this.achieveType = AchieveTypeEnum.TotalBuyShieldItem;
			break;
		case 24:
			this.achieveType = AchieveTypeEnum.TotalBuyDoubleGoldCoinItem;
			break;
		case 25:
			this.achieveType = AchieveTypeEnum.TotalLuckDrawTimes;
			break;
		case 30:
			this.achieveType = AchieveTypeEnum.OnceGetScore;
			break;
		// Code 40 sits apart from the counting types above and maps to the guide entry.
		case 40:
			this.achieveType = AchieveTypeEnum.NewPlayerGide;
			break;
		}
	}
	
	public AchieveTypeEnum getAchieveType ()
	{
		return this.achieveType;
	}
	

}
