/*
 * Plain holder for a daily quest type record: an id, its DailyQuestType and a display name, each
 * set and read through a pair of methods.
 */
using UnityEngine;

public class DailyQuestTypeModel {

	private int id ;
	private DailyQuestType type ;
	private string name ;
	
	public void setId(int outId)
	{
		this.id = outId ;
	}
	public int getId()
	{
		return this.id ;
	}
	
	public void setType(DailyQuestType outType)
	{
		this.type = outType ;
	}
	public DailyQuestType getType()
	{
		return this.type ;
	}
	
	public void setName(string outName)
	{
		this.name = outName ;
	}
	public string getName()
	{
		return this.name ;
	}
}
