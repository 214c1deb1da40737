/*
 * Gift code record that links a code string to an item or clothes id and an item type, through
 * plain getters and setters.
 */
using UnityEngine;

public class GiftCodeModel
{
	private int id;
	private string name;
	private string code;
	/// <summary>
	/// Nothing here records which kind of id itemOrClothesId holds beyond the separate itemType
	/// int.
	/// </summary>
	private int itemOrClothesId;
	private int itemType;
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
	public string getCode(){
		return code;
	}
	public void setCode(string code){
		this.code = code;
	}
	public int getItemOrClothesId(){
		return itemOrClothesId;
	}
	public void setItemOrClothesId(int itemOrClothesId){
		this.itemOrClothesId = itemOrClothesId;
	}
	public int getItemType(){
		return itemType;
	}
	public void setItemType(int itemType){
		this.itemType = itemType;
	}
	
}
