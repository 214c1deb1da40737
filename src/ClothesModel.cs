/*
 * Holds one outfit record: names, icons, unlock costs, passive skill ids, bonuses and
 * descriptions. Most fields are plain get/set pairs. setUnlockCost and setSpecialSkillListId parse
 * text into collections that are never cleared, so calling either one again adds to what is
 * already there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.Security.Cryptography;

public class ClothesModel{
	private int clothesOwnerId;
	//服装名
	private string clothesName;
	//显示名
	private string showName;
	
	private string assetPass;
	
	private string icon;

    private string bigIcon;
	
	private int unlockItemId;
	
	private int unlockItemNum;
    private string unlockPriceDesc;
    private string unlockItemString;
    private int unLockSMSId;
	/// <summary>
	/// Skill ids are added only by setSpecialSkillListId, and getPassiveSkillList returns this same
	/// list instance.
	/// </summary>
	private List<int> specialSkillList = new List<int>();
	
    /// <summary>
    /// Maps an unlock item id to the amount required. Only setUnlockCost fills it, and
    /// getUnlockCostDic returns the same instance, so callers see later additions.
    /// </summary>
    private Dictionary<int, int> unlockItemDic = new Dictionary<int, int>();
	private int addHp ;	
	private int isMoRen;	
	private int collectionUnlockNum;//全套解锁集齐的数量	
	private string clothesDesc;//服装描述
	private string heroDesc;//英雄描述

    /// <summary>
    /// Id and IsUnLock are properties while the other fields use get/set methods; both styles only
    /// store and return values.
    /// </summary>
    private int id;
    private int isUnLock;
    private int customId;

    public int Id
    {
        get { return this.id; }
        set { this.id = value; }
    } 
    public int IsUnLock
    {
        get { return this.isUnLock; }
        set { this.isUnLock = value; }
    }
    public void setClotheOwner(int ownerId) 
	{
		this.clothesOwnerId = ownerId;
	}
	public int getClotheOwner() 
	{
		return this.clothesOwnerId;
	}
	public void setClothesName(string name) 
	{
		this.clothesName = name;
	}
	public string getClothesName() 
	{
		return this.clothesName;
	}
	public void setShowName(string name) 
	{
		this.showName = name;
	}
	public string getShowName() 
	{
		return this.showName;
	}
	public void setAssetPass(string pass)
	{
		this.assetPass = pass;
	}
	public string getAssetPass()
	{
		return this.assetPass;
	}
	/// <summary>
	/// setIocn and setBigIocn write icon and bigIcon, which getIcon and getBigIcon read back.
	/// </summary>
	public void setIocn(string outIcon)
	{
		this.icon = outIcon;
	}	
    public string getBigIcon()
    {
        return this.bigIcon;
    }
    public void setBigIocn(string outIcon) 
	{
        this.bigIcon = outIcon;
	}
    public string getIcon()
    {
        return this.icon;
    }


	/// <summary>
	/// Keeps the raw string for getUnlockCostStr, then parses "itemId,count" pairs joined by ';'.
	/// For example, "101,5;102,3" gives {101:5, 102:3}. Without ';', the string is parsed as one
	/// pair only when it has a ',' after its first character; otherwise the dictionary is left as
	/// it was. Dictionary.Add throws on a repeated item id, whether it repeats within one string or
	/// across calls.
	/// </summary>
	public void setUnlockCost(string unlockCost) 
	{	
        this.unlockItemString = unlockCost;
        if(unlockCost.IndexOf(';') > 0)
        {
            string[] itemSetArr = unlockCost.Split(';');
            for (int i = 0; i < itemSetArr.Length; i++)
            {
                string[] a = itemSetArr[i].Split(',');
                unlockItemDic.Add(int.Parse(a[0]), int.Parse(a[1]));
            }
            
        }
        else
        {
            if(unlockCost.IndexOf(',') > 0)
            {
                string[] a = unlockCost.Split(',');
                unlockItemDic.Add(int.Parse(a[0]), int.Parse(a[1]));
            }
             
        }
	}

    public Dictionary<int, int> getUnlockCostDic()
    {
        return this.unlockItemDic;
    }

    public string getUnlockCostStr()
    {
        return this.unlockItemString;
    }

    public void setCollectionUnlockNum(int collectionNum)
    {
        this.collectionUnlockNum = collectionNum;
    }
    public int getCollectionUnlockNum()
    {
        return this.collectionUnlockNum;
    }
    public void setUnlockPriceDesc(string outStr) 
	{
        this.unlockPriceDesc = outStr;
	}
	public string getUnlockPriceDesc()
	{
		return this.unlockPriceDesc;	
	}
	/// <summary>
	/// Accepts one id or a comma list. For example, "0,12,15" adds 12 and 15 and drops the 0. A
	/// value with no ',' after its first character is parsed whole, so "7" adds 7 and "0" adds
	/// nothing. Every call adds its ids after the existing ones.
	/// </summary>
	public void setSpecialSkillListId(string passiveSkill)
	{
		if(passiveSkill == null)
				Debug.Log("passiveSkill Is Null");
		if(passiveSkill.IndexOf(',') <= 0)
		{
			if(int.Parse(passiveSkill)!= 0)
				specialSkillList.Add(int.Parse(passiveSkill));
		}
		else
		{	
			string[] Arr = passiveSkill.Split(',');
			for(int i = 0;i<Arr.Length;i++)
			{
				int tmpId = int.Parse(Arr[i]);
				if(tmpId != 0)
					specialSkillList.Add(tmpId);
			}
		}
	}
	
	public List<int> getPassiveSkillList()
	{
		return specialSkillList;
	}
	
	
	public void setAddHp(int outAddHp)
	{
		this.addHp = outAddHp;
	}
	public int getAddHp()
	{
		return this.addHp;
	}

    /// <summary>
    /// Stores its argument in isMoRen unchanged; despite sharing setAddHp's parameter name, it
    /// writes a different field.
    /// </summary>
    public void setIsMoRen(int outAddHp)
	{
		this.isMoRen = outAddHp;
	}
    public int getIsMoRen()
	{
		return this.isMoRen;
	}

    /// <summary>
    /// unLockSMSId and customId are plain ints kept through get/set pairs, with no lookup or check
    /// here.
    /// </summary>
    public int getUnLockSMSId()
    {
        return unLockSMSId;
    }

    public void setUnLockSMSId(int unLockSMSId)
    {
        this.unLockSMSId = unLockSMSId;
    }

    public string getClothesDesc()
    {
        return this.clothesDesc;
    }

    public void setClothesDesc(string clothesDesc)
    {
        this.clothesDesc = clothesDesc;
    }

    public string getHeroDesc()
    {
        return this.heroDesc;
    }

    public void setHeroDesc(string heroDesc)
    {
        this.heroDesc = heroDesc;
    }

    public int getCustomId()
    {
        return this.customId;
    }
    public void setCustomId(int id)
    {
        this.customId = id;
    }
	
}
