/*
 * A mode record whose diffcults string lists difficulty ids separated by commas. getDiffcultList
 * turns that string into DiffcultModel objects that hold only their ids.
 */
using System;
using UnityEngine;
//模式
//注：实体类中的属性必须和JSON文件相同
public class GameRuleModel
{
	private int id ;
	private string name;
	private string diffcults;
	private DiffcultModel[] diffcultList;

	public int getId()
	{
		return id;
	}
	public void setId(int id)
	{
		this.id = id;
	}
	public string getName()
	{
		return name;
	}
	public void setName(string name)
	{
		this.name = name;
	}
	public string getDiffcults()
	{
		return diffcults;
	}
	public void setDiffcults(string diffcults)
	{
		this.diffcults = diffcults;
	}
	public DiffcultModel[] getDiffcultList ()
	{
		// The array is built once and then cached, so a later setDiffcults call does not change
		// what this method returns.
		if (this.diffcultList != null) {
			return diffcultList;
		}
		if (string.IsNullOrEmpty (diffcults)) {
			return null;
		}
		string[] strS = diffcults.Split (',');
		if (strS == null || strS.Length == 0) {
			return null;
		}
		int len = strS.Length;
		// Drops a trailing empty piece: "1,2," yields two models with ids 1 and 2.
		if (string.IsNullOrEmpty (strS [len - 1])) {
			len --;
		}
		diffcultList = new DiffcultModel[len];
		for (int i = 0; i < len; i++) {
			int dId = int.Parse (strS [i]);
			DiffcultModel diffModel = new DiffcultModel ();
			diffModel.setId (dId);
			diffcultList [i] = diffModel;
		}
		return diffcultList;
	}
}
