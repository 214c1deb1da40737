/*
 * A data record for a tile entry that also parses a text list of item types into groups. Scene
 * defaults to 1 and speed to 18 until they are set.
 */
using UnityEngine;
using System.Collections.Generic;

public class TileAndItemModel {
    private int id;
    private int nextId;
    private int tileType;		//tile地砖
    //string 转 int类型。。。。[]数组类型 List集合类型
    //数组值为集合。
    //集合元素种类有限,一个元素
    //保证数组不为空
    private List<int>[] itemTypeList; //地砖上面所有物体类型
    private int sceneId = 1;     //使用场景
    private int speed = 18;


    public int getId() {
        return this.id;
    }

    public void setId(int id) {
        this.id = id;
    }

    public int getSceneId() {
        return this.sceneId;
    }

    public void setSceneId(int sceneId) {
        this.sceneId = sceneId;
    }

    public int getSpeed() {
        return this.speed;
    }

    public void setSpeed(int speed) {
        this.speed = speed;
    }   

    public int getNextId() {
        return this.nextId;
    }

    public void setNextId(int nextId) {
        this.nextId = nextId;
    }

    public int getTileType() {
        return this.tileType;
    }

    public void setTileType(int tileType) {
        this.tileType = tileType;
    }

    /// <summary>
    /// ItemTypeList  先组与组组之间有一定间隔，每间隔为20m。然后组与组中成员有一定间隔，间隔为:多大?
    /// 逗号','---没有间隔(在同一个点生成)
    /// 分号';'---有间隔
    /// </summary>
    /// <param name="items">Items.</param>
    public void setItemTypeList(string items) {

		// On null or empty input the previous list is kept, which is null for a new model.
		if(string.IsNullOrEmpty(items)) 
		{
			Debug.Log("string items is null in TileAndItemModel.setItemTypeList");
			return;
		}
		// Groups are split by ';' and members of a group by ','. For example, "3,4;5;" gives
		// "3,4", "5" and "". The trailing empty piece is dropped, so the result is {3,4} and {5}.
		string[] arrayList = items.Trim().Split(new char[]{';'});
		//保证数组不为空。
		if(arrayList == null || arrayList.Length == 0) 
		{
			Debug.Log("string items '分号;' is null in TileAndItemModel.setItemTypeList");
			return;
		}
		
		int arrayLength = arrayList.Length;

		//去掉数组最后一个字符串为空的情况
		if(string.IsNullOrEmpty(arrayList[arrayLength-1]))
		{
			// Only one trailing empty piece is dropped. An empty group in the middle, as in
			// "3;;4", fails to parse and becomes an empty list.
			arrayLength = arrayLength-1;
		} 

        itemTypeList = new List<int>[arrayLength];

		for (int i = 0; i < arrayLength; i++) {

              List<int> sonlist = new List<int>();

				// This is also true when a comma is the first character, so ",5" is parsed whole,
				// fails, and leaves that group empty.
				if(arrayList[i].ToString().IndexOf(',') <= 0)
				{				
					// A parse failure is logged with the tile id and skipped, rather than stopping
					// the rest of the list.
					try {
						//两种情况：有元素，没元素(没元素类型根本不会解析，会抛异常)
						sonlist.Add(int.Parse(arrayList[i]) );
						
					} catch (System.Exception e) {
						
						Debug.Log(e.StackTrace);				
						Debug.Log("string items -->"+items);
						Debug.Log("TileItemError id ="+id+ "-->"+arrayList[i]+"end");
						
					}
					
					itemTypeList[i] = sonlist;

				}else 
				{			
					string[] subList = arrayList[i].ToString().Split(new char[]{','});
					for(int j = 0; j < subList.Length; j++)
					{
						//两种情况：有元素，没元素(没元素类型根本不会解析，会抛异常)
						try {
							sonlist.Add(int.Parse(subList[j] ) );
							
						} catch(System.Exception e) {
							
							Debug.Log(e.StackTrace);				
							Debug.Log("string items -->"+items);
							Debug.Log("TileItemError id ="+id+ "-->"+subList[j]+"end");	
							
						}
						
					}

					itemTypeList[i] = sonlist;

				}

			}

    }

    public List<int>[] getItemTypeList() {
        return this.itemTypeList;
    }
}
