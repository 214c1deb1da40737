/*
 * Holds one greeting type's data. It stores the type's list of greeting values, built from a
 * comma-separated string, and its prize table, built from a "goodsId,count;…" string. getPrizeDic
 * returns the table GreetingPanel shows and grants.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GreetingTypeModel
{
	private int id;
	private int type;
	private List<GreetingValueModel> greetingValueList = new List<GreetingValueModel>();
	private Dictionary<int,int> prizeDic = new Dictionary<int, int>();
	
	public GreetingTypeModel()
	{
	}

	public void setId(int outId)
	{
		id = outId;
	}

	public int getId()
	{
		return id;
	}

	public void setType(int outType)
	{
		type = outType;
	}

	public int getType()
	{
		return type;
	}

	public void setTypeAndGreetingValueList(int outType,string greetingStr)
	{
		// The type is stored even when the string is null and the method returns early.
		type = outType;

		if(greetingStr == null)
		{
			Debug.Log("greeting value is null in GreetingType_Config");
			return;
		}

		string[] greetingArray = greetingStr.Split(new char[]{','});

		// Clearing first makes a later call replace the list rather than append to it.
		greetingValueList.Clear();
		for(int i=0; i<greetingArray.Length; i++)
		{
			// Ids are positional. "3,7,9" gives ids 1000, 1001 and 1002 with values 3, 7 and 9,
			// and each model gets this type.
			int id = 1000 + i;
			GreetingValueModel model = new GreetingValueModel();
			model.Id = id;
			model.Type = outType;
			model.GreetingValue = int.Parse(greetingArray[i]);
			greetingValueList.Add(model);
		}
	}

	public List<GreetingValueModel> getGreetingValueModelList()
	{
		return greetingValueList;
	}

	/// <summary>
	/// A string without ';' is read as a single pair. Repeated calls add to the same dictionary,
	/// and a repeated goods id makes Add throw.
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
				
				prizeDic.Add(goodsId,num);
			}
		}
	}

	public Dictionary<int,int> getPrizeDic()
	{
		return prizeDic;
	}
}
