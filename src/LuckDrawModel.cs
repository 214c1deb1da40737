using UnityEngine;

/// <summary>
/// One prize of the lucky draw (LuckDraw_Config) and how often the player has won it. Id and Count
/// are what JSONUtil saves and reads back.
/// </summary>
public class LuckDrawModel
{
    private int id;
    private int count;
    private string name;
    private LuckDrawEnum priceType = LuckDrawEnum.Item;
    private string prize;
    private int weight;
    private string prizeUseDesc;
    private string configPrizeUseDesc;

    public LuckDrawModel()
    {
    }

    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    public int Count
    {
        get { return count; }
        set { count = value; }
    }

    public string getName()
    {
        return name;
    }

    public void setName(string name)
    {
        this.name = name;
    }

    public LuckDrawEnum getPriceType()
    {
        return priceType;
    }

    public void setPriceType(LuckDrawEnum priceType)
    {
        this.priceType = priceType;
    }

    /// <summary>
    /// "itemId,count" for an item prize, "heroId,1" for a hero prize.
    /// </summary>
    public string getPrize()
    {
        return prize;
    }

    public void setPrize(string prize)
    {
        this.prize = prize;
    }

    public int getPrizeItemId()
    {
        return int.Parse(prize.Split(',')[0]);
    }

    public int getWeight()
    {
        return weight;
    }

    public void setWeight(int weight)
    {
        this.weight = weight;
    }

    public string getPrizeUseDesc()
    {
        return prizeUseDesc;
    }

    public void setPrizeUseDesc(string prizeUseDesc)
    {
        this.prizeUseDesc = prizeUseDesc;
        this.configPrizeUseDesc = prizeUseDesc;
    }

    /// <summary>
    /// Puts back the description of the config row, undoing setLuckDrawResetPrize.
    /// </summary>
    public void ResetPrizeUseDesc()
    {
        prizeUseDesc = configPrizeUseDesc;
    }

    /// <summary>
    /// Replaces the shown description for this draw (e.g. how many pieces are still missing).
    /// </summary>
    public void setLuckDrawResetPrize(string resetString)
    {
        prizeUseDesc = resetString;
    }
}
