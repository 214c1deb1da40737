/*
 * Holds one tile's item layout: id, tile type, difficulty, a mark and a raw items string.
 * getItemsId turns that string into an array of int lists, one list per ';' group. It rebuilds and
 * reassigns itemsId on every call rather than reusing it.
 */
using UnityEngine;
using System.Collections.Generic;
using MySpliteStringTool;

public class TileItemModel  {
    private int id;
    private int tileType;
    private int diffcult; 
    private string items;
    private List<int>[] itemsId;
    private int mark;

    public TileItemModel () {
    }

    public int getMark() {
        return mark;
    }

    public void setMark(int mark) {
        this.mark = mark;
    }

    public int getId() {
        return id;
    }

    public void setId(int id) {
        this.id = id;
    }

    public int getTileType() {
        return tileType;
    }

    public void setTileType(int tileType) {
        this.tileType = tileType;
    }

    public int getDiffcult() {
        return diffcult;
    }

    public void setDiffcult(int diffcult) {
        this.diffcult = diffcult;
    }

    public string getItems() {
        return items;
    }

    public void setItems(string items) {
        this.items = items;
    }

    /// <summary>
    /// The string is trimmed, then each ';' group becomes one list, so "5;6,7;" gives [[5],[6,7]]
    /// with the trailing empty group dropped. Returns null when items is null or empty.
    /// </summary>
    public List<int>[] getItemsId() {
        if (string.IsNullOrEmpty(items) ) {
            return null;
        }
        var arrs = items.Trim().Split(';');

        if (arrs == null || arrs.Length == 0) {
            return null;
        }
        int len = arrs.Length;
        if (string.IsNullOrEmpty(arrs[len-1])){
            len--;
        }

        itemsId = new List<int>[len];

        for (int i = 0; i < len; i++) {
            List<int> idTempList = new List<int>(); 

            // IndexOf <= 0 covers both no comma (-1) and a leading comma (0). Both take the
            // single-value path, where a non-number such as ",6" throws.
            if (arrs[i].ToString().IndexOf(',') <= 0) {
                idTempList.Add(int.Parse(arrs[i]));
                itemsId[i] = idTempList;
            } else {
                var arr = arrs[i].ToString().Split(',');

                for (int j = 0; j < arr.Length; j++) {
                    // A bad value inside a comma group is logged with the whole string and then
                    // skipped, so "6,x,7" gives [6,7] instead of failing.
                    try {
                        idTempList.Add(int.Parse(arr[j]));
                    } catch (System.Exception e) {
                        Debug.Log(e.StackTrace);
                        Debug.Log("string items -->" + items);
                        Debug.Log("TileItemError-->" + arr[j]+"!");
                    }
                    
                }
                itemsId[i] = idTempList;
            }
        }
        return itemsId;
    }
}
