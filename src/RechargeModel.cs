/*
 * Describes one recharge offer read from configuration: id, name, price, display texts, icon,
 * discount, display order and a count kept in smsNum. Most fields are plain properties or get/set
 * pairs. The granted item id and count are filled only by SetItems and have no setters, so ItemId
 * and ItemNum stay 0 until it succeeds.
 */
using UnityEngine;

public class RechargeModel  
{
    private int id ;
    private string name;
    private int price ;
    private string showPrice;
    private string showStr ;
    private int itemId;
    private int itemNum;
    private string icon;
    private string discount;
    private int showOrder;
    private int smsNum;

    public RechargeModel(){}
	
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
	public int Price
	{
		get { return price; }
		set { price = value; }
	}
	public string ShowStr
	{
		get { return showStr; }
		set { showStr = value; }
	}
	
    /// <summary>
    /// Splits an "id,count" string on commas, so "1001,50" gives itemId 1001 and itemNum 50, and
    /// parts after the second are ignored. A string with no comma, or with a comma at index 0, only
    /// logs and leaves both values unchanged. A non-numeric or empty part, as in "1001,", makes
    /// int.Parse throw.
    /// </summary>
    public void SetItems(string itemStr) {
        if (itemStr.IndexOf(',')>0) {
            string[] itemIdAndNum = itemStr.Split(',');

            itemId = int.Parse(itemIdAndNum[0]);
            itemNum = int.Parse(itemIdAndNum[1]);
        } else {
            Debug.Log("error item in recharge_config");
        }
     }

    public int ItemId {
        get { return itemId; }
       
    }

	public int ItemNum
	{
		get { return itemNum; }

	}
	
	public string Icon
	{
		get { return icon; }
		set { icon = value; }
	}
	
	public string Discount
	{
		get { return discount; }
		set { discount = value; }
	}
	
	public int ShowOrder
	{
		get { return showOrder; }
		set { showOrder = value; }
	}
	
	public int SMSNum
	{
		get { return smsNum; }
		set { smsNum = value; }
	}
	
	public void setShowPrice(string showPri)
	{
		showPrice = showPri;
	}
	
	public string getShowPrice()
	{
		return showPrice;	
	}

	
}
