using UnityEngine;

/// <summary>
/// One player level of PlayerLv_Config. MaxExp is the experience this level takes, TotalMaxExp the
/// running total at which it is complete.
/// </summary>
public class PlayerLvModel
{
    private int id;
    private int lv;
    private string showName;
    private int maxExp;
    private int totalMaxExp;
    private string playerTitle;

    public PlayerLvModel()
    {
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

    public string ShowName
    {
        get { return showName; }
        set { showName = value; }
    }

    public int MaxExp
    {
        get { return maxExp; }
        set { maxExp = value; }
    }

    public int TotalMaxExp
    {
        get { return totalMaxExp; }
        set { totalMaxExp = value; }
    }

    public string PlayerTitle
    {
        get { return playerTitle; }
        set { playerTitle = value; }
    }
}
