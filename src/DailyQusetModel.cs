/*
 * Holds one daily quest's settings and its prize table. Plain get/set methods and properties cover
 * the scalar fields. setPrize parses a prize string into the goods-id-to-count dictionary that
 * getPrizeDic hands out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DailyQusetModel
{
	private string name;
	private string desc;
	private string icon;
	private int total;
	private int id;
	private int progress;
	private int isFinish;		//0：未完成 1:完成
	private int isGetPrize;		//0：未领取 1:已领取
	/// <summary>
	/// Both type fields start with these defaults until setBigType or setSmallType overwrite them.
	/// </summary>
	private DailyQuestType bigType = DailyQuestType.AccumulateType;
	private DailyQuestType smallType = DailyQuestType.AccumulateType_GoldCoin;
	private Dictionary<int,int> prizeDic = new Dictionary<int, int> (); 	//goodsId  num

	public DailyQusetModel ()
	{
	}

	public void setBigType(DailyQuestType type)
	{
		bigType = type;
	}
	
	public DailyQuestType getBigType()
	{
		return bigType;
	}

	public void setSmallType(DailyQuestType type)
	{
		smallType = type;
	}

	public DailyQuestType getSmallType()
	{
		return smallType;
	}

	public void setName(string outName)
	{
		name = outName;
	}

	public string getName()
	{
		return name;
	}

	public void setDesc(string outDesc)
	{
		desc = outDesc;
	}

	public string getDesc()
	{
		return desc;
	}

	public void setIcon(string outIcon)
	{
		icon = outIcon;
	}

	public string getIcon()
	{
		return icon;
	}

	public void setTotal(int outTotal)
	{
		total = outTotal;
	}

	public int getTotal()
	{
		return total;
	}

	/// <summary>
	/// Calls add to the same dictionary, so a second call adds to the earlier entries instead of
	/// replacing them.
	/// </summary>
	public void setPrize(string prizeStr)
	{
		if(prizeStr.IndexOf(';') == 0)
		{
			string[] item = prizeStr.Split(new char[]{','});
			int goodsId = int.Parse(item[0]);
			int num = int.Parse(item[1]);

			prizeDic.Add(goodsId,num);
		}
		else
		{
			string[] prizeStrArray = prizeStr.Split(new char[]{';'});
			
			for(int i=0; i<prizeStrArray.Length; i++)
			{	
				string[] item = prizeStrArray[i].Split(new char[]{','});
				int goodsId = int.Parse(item[0]);
				int num = int.Parse(item[1]);
				
				// Dictionary.Add throws if the same goods id appears twice or was added by an
				// earlier call. int.Parse throws on a piece that is not a number.
				prizeDic.Add(goodsId,num);
			}
		}
	}

	/// <summary>
	/// Returns the live dictionary, so edits by a caller change this model's prizes.
	/// </summary>
	public Dictionary<int,int> getPrizeDic()
	{
		return prizeDic;
	}

	public int Id
	{
		get{
			return id;
		}
		set{
			id = value;
		}
	}

	public int Progress
	{
		get{
			return progress;
		}
		set{
			progress = value;
		}
	}

	public int IsFinish
	{
		get{
			return isFinish;
		}
		set{
			isFinish = value;
		}
	}

	public int IsGetPrize
	{
		get{
			return isGetPrize;
		}
		set{
			isGetPrize = value;
		}
	}
}
