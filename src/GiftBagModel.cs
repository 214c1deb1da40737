/*
 * Gift bag record that exposes every field as a read-write property, with no checks or
 * conversions.
 */
using System;
/**
 * 礼包模型
 */
public class GiftBagModel
{

	/**
	 * 内容id
	 */
	private int id;

	/**
	 * 礼包名字
	 */
	private string name;

	/**
	 * 显示顺序
	 */
	private int showOrder;

	/**
	 * 礼包类型
	 */
	private GiftBagEnum type;

	/**
	 * icon
	 */
	private string icon;
	
	/**
	 * 是否为受限类礼包
	 * 1为限购，首也消失
	 * 0不限购
	 */
	private int isDisappear;

	/**
	 * 购买内容 （物品）
	 */
	private string goods;

	/**
	 * smsId
	 */
	private int sms;

	/**
	 * 英雄Id
	 */
	private int heroId;


    /**
     * 显示价格
     */
    private string showPrice;



	public int Id
	{
		get { return id; }
		set { id = value; }
	}


	public int HeroId
	{
		get { return heroId; }
		set { heroId = value; }
	}
	
	public string Name
	{
		get { return name; }
		set { name = value; }
	}

	public int ShowOrder
	{
		get { return showOrder; }
		set { showOrder = value; }
	}

	public GiftBagEnum Type
	{
		get { return type; }
		set { type = value; }
	}

	public string Icon
	{
		get { return icon; }
		set { icon = value; }
	}

	/// <summary>
	/// IsDisappear takes any int; nothing here restricts it to 0 or 1.
	/// </summary>
	public int IsDisappear
	{
		get { return isDisappear; }
		set { isDisappear = value; }
	}

	/// <summary>
	/// Goods is kept as one raw string; nothing in this class splits it into items.
	/// </summary>
	public string Goods
	{
		get { return goods; }
		set { goods = value; }
	}

	/// <summary>
	/// SMS reads and writes the sms field, and nothing here relates it to ShowPrice.
	/// </summary>
	public int SMS
	{
		get { return sms; }
		set { sms = value; }
	}

    /// <summary>
    /// ShowPrice is stored as text and is not computed from any other field.
    /// </summary>
    public string ShowPrice
    {
        get { return showPrice; }
        set { showPrice = value; }
    }
	
}
