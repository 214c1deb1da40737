/*
 * Holds one collection challenge and serves both as config data and as player progress. The config
 * side holds description, icon, target total and prizes; the player side holds started, finished
 * and claimed flags stored as 0 or 1, plus a progress count. setPrize parses a prize string into a
 * map from item id to count.
 */
using UnityEngine;
using System.Collections.Generic;

public class CollectionModel {

	private string desc ;
	private string icon ;
	private int total ;
	private int id ;
	private int isFinish ; //未完成:0 , 已完成:1
	private int isGetPrize ;//未领奖:0 ,领奖:1
	private int isStarted ;//未开始:0 ,已开始:1
	private int progress ;//进度
	private Dictionary<int,int> prizeDic = new Dictionary<int, int>();

	#region 属性
	public int Id {
		get {
			return this.id;
		}
		set {
			id = value;
		}
	}
	
	public int IsFinish {
		get {
			return this.isFinish;
		}
		set {
			isFinish = value;
		}
	}
	
	public int IsGetPrize {
		get {
			return this.isGetPrize;
		}
		set {
			isGetPrize = value;
		}
	}
	
	public int IsStarted {
		get {
			return this.isStarted;
		}
		set {
			isStarted = value;
		}
	}
	
	public int Progress {
		get {
			return this.progress;
		}
		set {
			progress = value;
		}
	}
	#endregion
	
	public void setIcon(string outIcon)
	{
		this.icon = outIcon ;
	}
	
	public string getIcon()
	{
		return this.icon ;
	}
	
	public void setDesc(string outDesc)
	{
		this.desc = outDesc ;
	}
	
	public string getDesc()
	{
		return this.desc ;
	}
	
	public void setTotal(int outTotal)
	{
		this.total = outTotal ;
	}
	
	public int getTotal()
	{
		return this.total ;
	}
	
	/// <summary>
	/// A string with no ';', or with ';' only after its first character, goes through the split
	/// loop, so "3,10" gives {3:10} and "3,10;5,2" gives {3:10, 5:2}. A string starting with ';' is
	/// split on ',' alone, and only its first two fields are read. Entries are added to the
	/// existing map, so a repeated item id, within one string or across calls, throws from
	/// Dictionary.Add.
	/// </summary>
	public void setPrize(string prizeStr)
	{
		if(prizeStr.IndexOf(';')==0)
		{
			//说明只有一个道具
			string[] itemArray = prizeStr.Split(',') ;
			int key = int.Parse(itemArray[0]) ;
			int value = int.Parse(itemArray[1]) ;
			prizeDic.Add(key,value) ;
		}
		else
		{
			//说明有多个道具
			string[] itemMessageArray = prizeStr.Split(';') ;
			for(int i=0;i<itemMessageArray.Length;i++)
			{
				string[] itemArray = itemMessageArray[i].Split(',') ;
				int key = int.Parse(itemArray[0]) ;
				int value = int.Parse(itemArray[1]) ;
				prizeDic.Add(key,value) ;
			}
		}
	}
	
	public Dictionary<int,int> getPrizeDic()
	{
		return this.prizeDic ;
	}
}
