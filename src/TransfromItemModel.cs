using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One food layout of the transform scene (TransformSceneItem_Config). isFirst tells which pick it
/// belongs to (MapController asks for 1, 2 or 0).
/// </summary>
public class TransfromItemModel
{
    private int id;
    private int isFirst;
    private List<int>[] itemTypeList;

    public TransfromItemModel()
    {
    }

    public int getId()
    {
        return id;
    }

    public void setId(int id)
    {
        this.id = id;
    }

    public int getIsFirst()
    {
        return isFirst;
    }

    public void setIsFirst(int isFirst)
    {
        this.isFirst = isFirst;
    }

    /// <summary>
    /// Same format as TileAndItemModel: groups split by ';' (one group per spawn point), ids in a
    /// group split by ','. "1,2;0;16;" gives [[1,2],[0],[16]].
    /// </summary>
    public void setItemTypeList(string items)
    {
        if (string.IsNullOrEmpty(items))
        {
            return;
        }
        string[] groups = items.Trim().Split(';');
        int length = groups.Length;
        if (string.IsNullOrEmpty(groups[length - 1]))
        {
            length--;
        }
        itemTypeList = new List<int>[length];
        for (int i = 0; i < length; i++)
        {
            List<int> group = new List<int>();
            string[] ids = groups[i].Split(',');
            for (int j = 0; j < ids.Length; j++)
            {
                group.Add(int.Parse(ids[j]));
            }
            itemTypeList[i] = group;
        }
    }

    public List<int>[] getItemTypeList()
    {
        return itemTypeList;
    }
}
