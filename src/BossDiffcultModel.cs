/*
 * Parses boss throw patterns from text into BossThrowItemModel entries, each an item id and a
 * position. Each setItems call adds one parsed list to a pool that getRondomItemList picks from at
 * random, so setItems must run at least once first. setDaoDan adds every entry it parses to one
 * flat list instead, which GetDaoDanList returns.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class BossDiffcultModel
{
	private int id;
	private float time;
	private List<List<BossThrowItemModel>> bossItemLists =new List<List<BossThrowItemModel>>();
	private List<BossThrowItemModel> daoDanList= new List<BossThrowItemModel>();
	public void setId(int id){
		this.id = id;
	}
	public int getId(){
		return this.id;
	}
	public float getTime(){
		return this.time;
	}
	public void setTime(float time){
		this.time = time;
	}
	/// <summary>
	/// Entries are "itemId,position" pairs joined by ';'. For example, "3,1;5,2" gives (3,1) and
	/// (5,2). A string with no ';' also takes this branch, because IndexOf returns -1, so "4,0"
	/// becomes one entry. Empty pieces, such as one after a trailing ';', are skipped.
	/// </summary>
	public void setItems(string item1){
		List<BossThrowItemModel> lst = new List<BossThrowItemModel> ();
		if(item1.IndexOf(';')!=0) 
		{
			string[] strSet1 = item1.Split(';');
			for(int i=0;i<strSet1.Length;i++)
			{
				if(strSet1[i].Length>0 && strSet1[i].IndexOf(',')!=0)
				{
					BossThrowItemModel tempModel=new BossThrowItemModel();
					string[] strSet2 = strSet1[i].ToString().Split(',');
					tempModel.setItemId(int.Parse(strSet2[0]));
					tempModel.setPosition(int.Parse(strSet2[1]));
					lst.Add(tempModel);
				}
			}
		}
		else if(item1.IndexOf(',')!=0)
		{
			BossThrowItemModel tempModel=new BossThrowItemModel();
			string[] strSet3 = item1.Split(',');
			tempModel.setItemId(int.Parse(strSet3[0]));
			tempModel.setPosition(int.Parse(strSet3[1]));
			lst.Add(tempModel);
		}
		// The list is added even when it is empty, so each call that returns normally adds exactly
		// one pattern to the pool.
		bossItemLists.Add (lst);
	}
	public List<BossThrowItemModel> getRondomItemList()
	{
		// The int overload of Random.Range excludes its upper bound, so every stored list has an
		// equal chance.
		return bossItemLists [UnityEngine.Random.Range (0, bossItemLists.Count)];
	}
	
	public void setDaoDan(string item1){
		if(item1.IndexOf(';')!=0) 
		{
			string[] strSet1 = item1.Split(';');
			for(int i=0;i<strSet1.Length;i++)
			{
				if(strSet1[i].Length>0 && strSet1[i].IndexOf(',')!=0)
				{
					BossThrowItemModel tempModel=new BossThrowItemModel();
					string[] strSet2 = strSet1[i].ToString().Split(',');
					tempModel.setItemId(int.Parse(strSet2[0]));
					tempModel.setPosition(int.Parse(strSet2[1]));
					daoDanList.Add(tempModel);
				}
			}
		}
		else if(item1.IndexOf(',')!=0)
		{
			BossThrowItemModel tempModel=new BossThrowItemModel();
			string[] strSet3 = item1.Split(',');
			tempModel.setItemId(int.Parse(strSet3[0]));
			tempModel.setPosition(int.Parse(strSet3[1]));
			daoDanList.Add(tempModel);
		}
	}
	public List<BossThrowItemModel> GetDaoDanList(){
		return daoDanList;
	}
}
