using UnityEngine;

/// <summary>
/// One boss fight of Boss_Config: the boss (a hero row of type Boss), its hp, and the inclusive
/// BossDiffcult_Config id ranges of its throwing phase and of its lightning phase.
/// </summary>
public class BossModel
{
    private int id;
    private int bossId;
    private int startDiffcultId;
    private int endDiffcultId;
    private int startLightingId;
    private int endLightingId;
    private int bossHp;

    public BossModel()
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

    public void setBossId(int bossId)
    {
        this.bossId = bossId;
    }

    public int getStartDiffcultId()
    {
        return startDiffcultId;
    }

    public void setStartDiffcultId(int startDiffcultId)
    {
        this.startDiffcultId = startDiffcultId;
    }

    public int getEndDiffcultId()
    {
        return endDiffcultId;
    }

    public void setEndDiffcultId(int endDiffcultId)
    {
        this.endDiffcultId = endDiffcultId;
    }

    public int getStartLightingId()
    {
        return startLightingId;
    }

    public void setStartLightingId(int startLightingId)
    {
        this.startLightingId = startLightingId;
    }

    public int getEndLightingId()
    {
        return endLightingId;
    }

    public void setEndLightingId(int endLightingId)
    {
        this.endLightingId = endLightingId;
    }

    public int getBossHp()
    {
        return bossHp;
    }

    public void setBossHp(int bossHp)
    {
        this.bossHp = bossHp;
    }
}
