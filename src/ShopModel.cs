/*
 * Represents one shop entry: id, name, shop type, display text, icon and display order. The entry
 * also has a price and a bundle of items, both supplied as strings. setPrice parses the price into
 * a cost item id and count. setItems turns the item string into an id-to-number dictionary through
 * MySpliteStringUtil.
 */
using UnityEngine;
using System.Collections.Generic;
using MySpliteStringTool;


public class ShopModel
{

	private int id ;
	private string name ;
	private ShopTypeEnum type ;
	private string showStr ;
	private string icon;
	private int showOrder;
	
	private int saleType = 0;
	private int price;
	
	private string items;
	
	public ShopModel ()
	{
		
	}
	
	public int Id
	{
		get { return id; }
		set { id = value; }
	}

	public string Name
	{
		get { return name; }
		set { name = value; }
	}


	public ShopTypeEnum Type
	{
		get { return type; }
		set { type = value; }
	}

    public string ShowStr
    {
        get { return showStr; }
        set { showStr = value; }
    }
	
   public string Icon
   {
        get { return icon; }
        set { icon = value; }
   }

	public int ShowOrder
	{
		 get {
			 return showOrder;
		 }
		 set {
			 showOrder = value;
		 }
	}

    private int priceItemId;
    private int priceItemCount;

    /// <summary>
    /// Expects "itemId,count", so "2,300" sets priceItemId to 2 and priceItemCount to 300. Without
    /// a comma past index 0 it only logs the raw string and keeps the previous values. An empty or
    /// non-numeric part throws.
    /// </summary>
    public void setPrice(string price) {
        if (price.IndexOf(',')>0) {
          string[]  itemIdAndNum = price.Split(',');
            priceItemId = int.Parse(itemIdAndNum[0]);
            priceItemCount = int.Parse(itemIdAndNum[1]);
        } else {
            Debug.Log("shop price is error-->" + price);
        }

        
    }

    /// <summary>
    /// Starts as an empty dictionary, so getItemsDic returns an empty map until setItems runs.
    /// setItems replaces the whole dictionary rather than merging into it.
    /// </summary>
    private Dictionary<int, int> itemDic = new Dictionary<int, int>();
    public int getPriceItemId() {
        return priceItemId;
    }


    public int getPriceItemCount() {
        return priceItemCount;
    }

    public void setItems(string itemStr) {
        itemDic = MySpliteStringUtil.SpliteStringToDic_Int_Int(itemStr,';',',');


    }

    public Dictionary<int, int> getItemsDic() {
        return itemDic;
    }
}
