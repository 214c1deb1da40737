using UnityEngine;

/// <summary>
/// One group of challenge levels of RiskLevelsIndex_Config: its name and its RiskLevels_Config ids.
/// </summary>
public class RiskLevelsIndexModel
{
    private int id;
    private string riskLevelName;
    private string riskLevelIdList;

    public RiskLevelsIndexModel()
    {
    }

    public int getId()
    {
        return id;
    }

    public void setId(int id)
    {
        this.id = id;
    }

    public void setRiskLevelName(string riskLevelName)
    {
        this.riskLevelName = riskLevelName;
    }

    public void setRiskLevelIdList(string riskLevelIdList)
    {
        this.riskLevelIdList = riskLevelIdList;
    }
}
