/*
 * Hero level record with hit points, a star bonus, a skill state, a raw upgrade cost, an upgrade
 * type and a gold coin bonus. Each is a read-write property that stores its value unchanged.
 */
using UnityEngine;

//英雄等级模型
public class HeroLvModel
{

	//实体id
	private int id;
	
	//等级
	private int lv;
	
	//英雄总血量
	private int hp;

	private int starAdd;
	
	private int skillState;//被动技能开启共享状态
	
	//升级所需消耗
	private string lvUpCost;

	//升级类型 氪金或非氪金
	private HeroLvUpEnum lvUpType;

    /// <summary>
    /// goldCoinAddition is a float while the other numeric fields are ints.
    /// </summary>
    private float goldCoinAddition;

	public HeroLvUpEnum LvUpType
	{
		get { return lvUpType; }
		set { lvUpType = value; }
	}
	
	public int Id
	{
		get { return id; }
		set { id = value; }
	}
	public int Lv
	{
		get { return lv; }
		set { lv = value; }
	}
	public int HP
	{
		get { return hp; }
		set { hp = value; }
	}
	public int StarAdd {
		get {
			return this.starAdd;
		}
		set {
			starAdd = value;
		}
	}
	public int SkillState {
		get {
			return this.skillState;
		}
		set {
			skillState = value;
		}
	}

	/// <summary>
	/// LvUpCost is kept as unparsed text; nothing in this class splits it.
	/// </summary>
	public string LvUpCost
	{
		get { return lvUpCost; }
		set { lvUpCost = value; }
	}

    public float GoldCoinAddition
    {
        get { return goldCoinAddition; }
        set { goldCoinAddition = value; }
    }
	
}
