/*
 * Carries one risk level's data and serves both for the configured level and for the player's
 * saved progress on it. Config fields hold the type, the next level id, three star thresholds with
 * text around them and the per-star prizes. Progress fields hold the unlock and finish flags as 1
 * or 0, plus the earned star count.
 */
using System.Collections.Generic;


/// <summary>
/// 风险关卡模型
/// </summary>
public class RiskLevelModel
{

	private int id; //风险关卡Id
	private int isFinish = 0; //是否完成【为以后设计关卡树做准备】1 = true / 0 = false
	private int isUnlock = 0; //是否解锁
	private int starCount = 0; //获取到的星星数量

	private int nextId = 0; //下一个关卡
	private int riskLevelType; //风险关卡类型
	private string riskLevelName; //关卡名称

	//1星价值
	private int star_One;
	private int star_Two;
	private int star_Three;

	private int startTileCount; //起始瓷砖数量
	private int endTileCount; //结束瓷砖数量

	private int tileAndItemId = 0;//瓷砖障碍的Id
	private int bossId = 0;//boss的Id

	//关卡的详细内容介绍
	private string beginStr;
	private string endStr;

	/// <summary>
	/// Prize order matches star order: index 0 is paid for the first star, and so on.
	/// </summary>
	private List<PrizeModel> star_PrizeLit = new List<PrizeModel>();

	public RiskLevelModel ()
	{
	}

	public int getNextId ()
	{
		return nextId;
	}

	public void setNextId (int nextId)
	{
		this.nextId = nextId;
	}

	public string getRiskLevelName ()
	{
		return riskLevelName;
	}

	public void setRiskLevelName (string riskLevelName)
	{
		this.riskLevelName = riskLevelName;
	}

	public int getStar_One ()
	{
		return star_One;
	}

	public void setStar_One (int star_One)
	{
		this.star_One = star_One;
	}

	public int getStar_Two ()
	{
		return star_Two;
	}

	public void setStar_Two (int star_Two)
	{
		this.star_Two = star_Two;
	}

	public int getStar_Three ()
	{
		return star_Three;
	}

	public void setStar_Three (int star_Three)
	{
		this.star_Three = star_Three;
	}

	public int getStartTileCount ()
	{
		return startTileCount;
	}

	public void setStartTileCount (int startTileCount)
	{
		this.startTileCount = startTileCount;
	}

	public int getEndTileCount ()
	{
		return endTileCount;
	}

	public void setEndTileCount (int endTileCount)
	{
		this.endTileCount = endTileCount;
	}

	public int getRiskLevelType ()
	{
		return riskLevelType;
	}

	public void setRiskLevelType (int riskLevelType)
	{
		this.riskLevelType = riskLevelType;
	}

	public int getTileAndItemId ()
	{
		return tileAndItemId;
	}

	public void setTileAndItemId (int tileAndItemId)
	{
		this.tileAndItemId = tileAndItemId;
	}

	public int getBossId ()
	{
		return bossId;
	}

	public void setBossId (int bossId)
	{
		this.bossId = bossId;
	}

	public void setBeginStr (string str)
	{
		this.beginStr = str;
	}

	public string getBeginStr ()
	{
		return beginStr;
	}

	public void setEndStr (string str)
	{
		this.endStr = str;
	}

	public string getEndStr ()
	{
		return endStr;
	}


	/// <summary>
	/// Parses prizes written as id,value pairs joined by ';'; for example, 101,5;102,10;103,20
	/// gives three prizes. A string with no ';' after its first character is rejected whole, so a
	/// single prize cannot be written alone.
	/// </summary>
	public void setPrize(string str)
	{
		if (str.IndexOf (';') <= 0) {
			UnityEngine.Debug.Log ("error in risklevel config");
			return;
		}
		string[] prizeArray = str.Split (';');
		for (int i = 0; i < prizeArray.Length; i++) {
			// Entries without a comma, such as the empty one after a trailing ';', are logged and
			// skipped. Non-numeric parts make int.Parse throw.
			if (prizeArray [i].IndexOf (',') <= 0) {
				UnityEngine.Debug.Log ("error in risklevel config");
			}
			else
			{
				string[] prize = prizeArray[i].Split(',');
				int id = int.Parse(prize[0]);
				int value = int.Parse(prize[1]);
				// Prizes are appended, so calling setPrize twice keeps both lists.
				star_PrizeLit.Add(new PrizeModel(id,value));
			}
		}
	}

	public List<PrizeModel> getPrize()
	{
		return star_PrizeLit;
	}

	public int Id {
		set {
			id = value;
		}
		get {
			return id;
		}
	}

	public int IsFinish {
		set {
			isFinish = value;
		}
		get {
			return isFinish;
		}
	}

	public int IsUnlock {
		set { 
			isUnlock = value;
		}
		get {
			return isUnlock;
		}
	}

	public int StarCount {
		set {
			starCount = value;
		}
		get {
			return starCount;
		}
	}
}
