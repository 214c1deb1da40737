using UnityEngine;

/// <summary>
/// One NPC name label of NPCName_Config, shown until the run has passed existTile tiles.
/// </summary>
public class NPCNameModel
{
    private int id;
    private int existTile;
    private string npcName;

    public NPCNameModel()
    {
    }

    public void setId(int id)
    {
        this.id = id;
    }

    public int getExistTile()
    {
        return existTile;
    }

    public void setExistTile(int existTile)
    {
        this.existTile = existTile;
    }

    public string getNpcName()
    {
        return npcName;
    }

    public void setNpcName(string npcName)
    {
        this.npcName = npcName;
    }
}
