/*
 * Holds one activity record as plain data: ids, display strings, tile counts, play counters, star
 * values and int flags. Each value sits behind a setter and getter, or a property, that store and
 * return it unchanged. No member checks or derives anything, so callers that fill and read the
 * record must keep rules such as play count against the limit, or start tiles against end tiles.
 */
using UnityEngine;
using LitJson;

public class ActivityModel
{
    /// <summary>
    /// The Id property and the getId/setId pair read and write this same field, so a write through
    /// either is seen by both.
    /// </summary>
    private int id;//表记录ID
	private string name;//模块名称
	private string prize;//奖品
	private int completeValue;//完成度总值
	private string discribe;//活动描述
	/// <summary>
	/// startTileCount and endTileCount are stored independently; nothing here requires the start to
	/// be below the end.
	/// </summary>
	private int startTileCount;//开始地砖
	private int endTileCount;//结束地砖
    /// <summary>
    /// Limit on how many times the activity can be played. It is kept apart from PlayTimes, which
    /// counts today's plays so far.
    /// </summary>
    private int maxPlayTimes;//活动开放次数
    /// <summary>
    /// PlayTimes reads and writes this field directly. Nothing here clamps it to maxPlayTimes or
    /// stops it from going below zero, so callers that decrement it must do that themselves.
    /// </summary>
    private int playTimes;//活动开放次数剩余
    private string icon;
    private string tile1;
    private string tile2;
    private string unit;
    /// <summary>
    /// isFinish and isUnlock are ints rather than bools and are exposed as properties; this class
    /// gives no meaning to any particular value.
    /// </summary>
    private int isFinish;
    private int isUnlock;
    /// <summary>
    /// starCount is the only field with an explicit initial value, 0, and the StarCount property
    /// overwrites it with whatever is assigned.
    /// </summary>
    private int starCount = 0;
    /// <summary>
    /// The three star fields are separate values with their own accessors; nothing here compares
    /// them with starCount or orders them against each other.
    /// </summary>
    private int star_One;
    private int star_Two;
    private int star_Three;
    /// <summary>
    /// nextId holds another record's id as a plain int; no lookup or existence check happens here.
    /// </summary>
    private int nextId;
    /// <summary>
    /// riskLevelType and activityOrRisk are raw ints with get/set pairs and no validation of their
    /// range.
    /// </summary>
    private int riskLevelType;
    private int activityOrRisk;
    public int PlayTimes
    {
        get { return playTimes; }
        set { playTimes = value; }
    }


    public void setMaxPlayTimes(int maxTimes)
    {
        this.maxPlayTimes = maxTimes;
    }
    public int getMaxPlayTimes()
    {
        return this.maxPlayTimes;
    }

    public int Id
    {
        get { return this.id; }
        set { this.id = value; }
    }
    public int getId()
    {
        return this.id;
    }
    public void setId(int id)
    {
        this.id = id;
    }
    public string getName()
    {
        return this.name;
    }
    public void setName(string name)
    {
        this.name = name;
    }
    public string getIcon()
    {
        return this.icon;
    }
    public void setIcon(string icon)
    {
        this.icon = icon;
    }
    public string getTile1()
    {
        return this.tile1;
    }
    public void setTile1(string tile1)
    {
        this.tile1 = tile1;
    }
    public string getTile2()
    {
        return this.tile2;
    }
    public void setTile2(string tile2)
    {
        this.tile2 = tile2;
    }
    public string getUnit()
    {
        return this.unit;
    }
    public void setUnit(string unit)
    {
        this.unit = unit;
    }
    public string getPrize()
    {
        return this.prize;
    }
    public void setPrize(string prize)
    {
        this.prize = prize;
    }
    public int getCompleteValue()
    {
        return this.completeValue;
    }
    public void setCompleteValue(int completeValue)
    {
        this.completeValue = completeValue;
    }
    public string getDiscribe()
    {
        return this.discribe;
    }
    public void setDiscribe(string discribe)
    {
        this.discribe = discribe;
    }
    public int getStartTileCount()
    {
        return this.startTileCount;
    }
    public void setStartTileCount(int startTileCount)
    {
        this.startTileCount = startTileCount;
    }
    public int getEndTileCount()
    {
        return this.endTileCount;
    }
    public void setEndTileCount(int endTileCount)
    {
        this.endTileCount = endTileCount;
    }
    public int IsFinish
    {
        get { return this.isFinish; }
        set { this.isFinish = value; }
    }
    public int IsUnlock
    {
        get { return this.isUnlock; }
        set { this.isUnlock = value; }
    }
    public int StarCount
    {
        get { return this.starCount; }
        set { this.starCount = value; }
    }
    public int getNextId()
    {
        return this.nextId;
    }
    public void setNextId(int nextId)
    {
        this.nextId = nextId;
    }
    public int getStar_One()
    {
        return this.star_One;
    }
    public void setStar_One(int star_One)
    {
        this.star_One = star_One;
    }
    public int getStar_Two()
    {
        return this.star_Two;
    }
    public void setStar_Two(int star_Two)
    {
        this.star_Two = star_Two;
    }

    public int getStar_Three()
    {
        return this.star_Three;
    }
    public void setStar_Three(int star_Three)
    {
        this.star_Three = star_Three;
    }

    public int getRiskLevelType()
    { 
        return this.riskLevelType;
    }
    public void setRiskLevelType(int riskLevelType)
    {
        this.riskLevelType = riskLevelType;
    }

    public int getActivityOrRisk()
    {
        return this.activityOrRisk;
    }
    public void setActivityOrRisk(int activityOrRisk)
    {
        this.activityOrRisk = activityOrRisk;
    }
}
