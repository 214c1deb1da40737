using UnityEngine;

/// <summary>
/// One item of Item_Config (coins, pickups, obstacles, the items a hero uses) and, for the items
/// the player owns, how many he has. The properties id, count and SkillId are what JSONUtil saves
/// and reads back; the placement fields are set when an item is put on the track.
/// </summary>
public class ItemModel
{
    private int _id;
    private float _count;
    private int skillId;

    private ItemTypeEnum type;
    private string name;
    private string assetPath;
    private string icon;
    private int audioId;
    private int itemType;
    private string itemUseDesc;

    private int parentId;
    private int parentSubId;
    private Vector3 position;
    private Quaternion rotation;
    private ItemPositionEnum itemPosition = ItemPositionEnum.Middle;

    public ItemModel()
    {
    }

    public int id
    {
        get { return _id; }
        set { _id = value; }
    }

    /// <summary>
    /// The owned amount as stored; read it as a whole number with getCount().
    /// </summary>
    public float count
    {
        get { return _count; }
        set { _count = value; }
    }

    /// <summary>
    /// The skill the item fires; for the collection pieces, the outfit they unlock.
    /// </summary>
    public int SkillId
    {
        get { return skillId; }
        set { skillId = value; }
    }

    public int getCount()
    {
        return MyIntAndFloatUtil.GetFloatToInt(_count);
    }

    public ItemTypeEnum getType()
    {
        return type;
    }

    public void setType(ItemTypeEnum type)
    {
        this.type = type;
    }

    public string getName()
    {
        return name;
    }

    public void setName(string name)
    {
        this.name = name;
    }

    public string getAssetPath()
    {
        return assetPath;
    }

    public void setAssetPath(string assetPath)
    {
        this.assetPath = assetPath;
    }

    public string getIcon()
    {
        return icon;
    }

    public void setIcon(string icon)
    {
        this.icon = icon;
    }

    public int getAudioId()
    {
        return audioId;
    }

    public void setAudioId(int audioId)
    {
        this.audioId = audioId;
    }

    /// <summary>
    /// The group the track layouts name (TileAndItem itemTypeList); ConfigContext.GetRandomItemByType
    /// picks among the items of one group.
    /// </summary>
    public int getItemType()
    {
        return itemType;
    }

    public void setItemType(int itemType)
    {
        this.itemType = itemType;
    }

    public string getItemUseDesc()
    {
        return itemUseDesc;
    }

    public void setItemUseDesc(string itemUseDesc)
    {
        this.itemUseDesc = itemUseDesc;
    }

    public int getParentId()
    {
        return parentId;
    }

    public void setParentId(int parentId)
    {
        this.parentId = parentId;
    }

    public int getParentSubId()
    {
        return parentSubId;
    }

    public void setParentSubId(int parentSubId)
    {
        this.parentSubId = parentSubId;
    }

    public Vector3 getPosition()
    {
        return position;
    }

    public void setPosition(Vector3 position)
    {
        this.position = position;
    }

    public Quaternion getRotation()
    {
        return rotation;
    }

    public void setRotation(Quaternion rotation)
    {
        this.rotation = rotation;
    }

    public ItemPositionEnum getItemPosition()
    {
        return itemPosition;
    }

    public void setItemPosition(ItemPositionEnum itemPosition)
    {
        this.itemPosition = itemPosition;
    }
}
