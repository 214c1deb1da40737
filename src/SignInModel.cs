/*
 * Holds one sign-in entry: id, day number, and signed-in and can-buQian flags stored as ints. It
 * also holds a prize item and a buQian cost item. setPrize and setBuQianCost fill the two item
 * pairs from "id,count" strings, and separate id and count getters read them back.
 */
using UnityEngine;

public class SignInModel  
{
    private int prizeItemId;
    private int prizeItemCount;

    private int buQianCostItemId;
    private int buQianCostItemCount;
	
	private int id ;
    private int day ;
    private int isSignIn ;
    private int isCanBuQian;

	public SignInModel ()
	{
	}
	
	
    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    public int Day
    {
        get { return day; }
        set { day = value; }
    }

    public int IsSignIn
    {
        get { return isSignIn; }
        set { isSignIn = value; }
    }
    
    public int IsCanBuQian
    {
		get { return isCanBuQian; }
		set { isCanBuQian = value; }
	}

    /// <summary>
    /// There is no comma check here, so "5,10" gives item 5 and count 10. A string without a comma
    /// yields one part, and reading index 1 throws IndexOutOfRangeException.
    /// </summary>
    public void setPrize(string prize) {
        string[] itemIdAndNum = prize.Split(',');
        prizeItemId = int.Parse(itemIdAndNum[0]);
        prizeItemCount = int.Parse(itemIdAndNum[1]);
    }

    public int getPrizeItemId() {
        return prizeItemId;
    }

    public int getPrizeItemCount(){
        return prizeItemCount;
    }

    /// <summary>
    /// Parses the same way as setPrize. The parameter is also named prize, but the values go to the
    /// buQian cost fields.
    /// </summary>
    public void setBuQianCost(string prize) {
        string[] itemIdAndNum = prize.Split(',');
        buQianCostItemId = int.Parse(itemIdAndNum[0]);
        buQianCostItemCount = int.Parse(itemIdAndNum[1]);
    }

    public int getBuQianCostItemId() {
        return buQianCostItemId;
    }

    public int getBuQianCostCount() {
        return buQianCostItemCount;
    }

}
