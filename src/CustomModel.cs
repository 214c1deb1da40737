/*
 * Holds one record with an id, three integer conditions, a reward string, a title, a description,
 * an order and a count, each stored and returned unchanged through set/get pairs. Because it
 * derives from MonoBehaviour, Unity expects it to live as a component on a GameObject rather than
 * be created with new.
 */
using UnityEngine;


public class CustomModel:MonoBehaviour
{

    private int id;

	private int condiction1;

	private int condiction2;

	private int condiction3;
	
	private string rewardStr;

	private string title;

	private string describe;

	private int order;

    private int manyTimes;

	public void setId(int outId)
	{
		this.id = outId;
	}

	public int getId()
	{
		return this.id;
	}

	public void setCondiction1(int outCondiction1)
	{
		this.condiction1 = outCondiction1;
	}

	public int getCondiction1()
	{
		return this.condiction1;
	}

	public void setCondiction2(int outCondiction2)
	{
		this.condiction2 = outCondiction2;
	}
	
	public int getCondiction2()
	{
		return this.condiction2;
	}

	public void setCondiction3(int outCondiction3)
	{
		this.condiction3 = outCondiction3;
	}
	
	public int getCondiction3()
	{
		return this.condiction3;
	}

	/// <summary>
	/// The setter is named setRewardeStr and the getter getRewardStr; both use the rewardStr field.
	/// </summary>
	public void setRewardeStr(string outRewardStr)
	{
		this.rewardStr = outRewardStr;
	}

	public string getRewardStr()
	{
		return this.rewardStr;
	}


	public void setDescribe(string outDescribe)
	{
		this.describe = outDescribe;
	}

	public string getDescribe()
	{
		return this.describe;
	}

	public void setTitle(string outtitle)
	{
		this.title = outtitle;
	}

	public string getTitle()
	{
		return this.title;
	}

    public void setOrder(int outOrder)
    {
        this.order = outOrder;
    }
    public int getOrder()
    {
        return this.order;
    }
    public void setManyTimes(int outManyTimes)
    {
        this.manyTimes = outManyTimes;
    }
    public int getManyTimes()
    {
        return this.manyTimes;
    }
}
