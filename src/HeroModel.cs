/*
 * Holds one hero's config values and saved progress, with plain get/set pairs except where a
 * string is parsed. Each bought skill keeps a level, starting at 1, and a multiplier, starting at
 * 1, which SetSkillLvAndTimeByType sets together from the rate table. Comma-separated id strings
 * become lists through ParseIdList when they are set. The ';'-separated voice strings stay as text
 * and are parsed again on every read, and RandomId picks one entry each time.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One hero (or boss) row of Hero_Config plus the player's saved state for it. The properties are
/// what JSONUtil saves and reads back; the get/set methods hold the config values.
/// </summary>
public class HeroModel
{
    private int id;
    private string name = string.Empty;
    private int hp;
    private int level;
    private int speed;
    private int isUnLock;
    private int nowSelectClothesId;

    //技能等级与加成, 等级从1开始
    private int shieldLv = 1;
    /// <summary>
    /// Despite the Time names, these fields hold the level's rate multiplier rather than seconds,
    /// because SetSkillLvAndTimeByType stores the rate in them.
    /// </summary>
    private float shieldTime = 1f;
    private int magentLv = 1;
    private float magentTime = 1f;
    private int paperAirPlaneLv = 1;
    private float paperAirPlaneTime = 1f;
    private int scoreAdditionLv = 1;
    /// <summary>
    /// Holds the same kind of level rate as the shield, magnet and paper plane fields, used as the
    /// score multiplier.
    /// </summary>
    private float scoreAddition = 1f;

    private HeroType heroType = HeroType.Hero;
    private string assetPath;
    private string showName;
    /// <summary>
    /// Starts empty, and setPassiveSkill only ever assigns a new list from ParseIdList, so
    /// getPassiveSkillList never returns null.
    /// </summary>
    private List<int> passiveSkillList = new List<int>();
    private HeroUnlockEnum unLockType = HeroUnlockEnum.None;
    private string unLockCost;
    private int unLockSMSId;
    private string showPrice;
    private int order;
    private string audioStr;
    private string audioStr2;
    private string audioStr3;
    private string skillDesc;
    private string bossStartVoiceId;
    private string hiAudioId;
    private string jumpAudioId;
    /// <summary>
    /// Like passiveSkillList, this is never null. An empty clothes string leaves it with no default
    /// outfit at index 0.
    /// </summary>
    private List<int> clothesList = new List<int>();

    public HeroModel()
    {
    }

    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    public int HP
    {
        get { return hp; }
        set { hp = value; }
    }

    public int Level
    {
        get { return level; }
        set { level = value; }
    }

    public int Speed
    {
        get { return speed; }
        set { speed = value; }
    }

    public int IsUnLock
    {
        get { return isUnLock; }
        set { isUnLock = value; }
    }

    public int ShieldLv
    {
        get { return shieldLv; }
        set { shieldLv = value; }
    }

    public float ShieldTime
    {
        get { return shieldTime; }
        set { shieldTime = value; }
    }

    public int MagentLv
    {
        get { return magentLv; }
        set { magentLv = value; }
    }

    public float MagentTime
    {
        get { return magentTime; }
        set { magentTime = value; }
    }

    public int PaperAirPlaneLv
    {
        get { return paperAirPlaneLv; }
        set { paperAirPlaneLv = value; }
    }

    public float PaperAirPlaneTime
    {
        get { return paperAirPlaneTime; }
        set { paperAirPlaneTime = value; }
    }

    public int ScoreAdditionLv
    {
        get { return scoreAdditionLv; }
        set { scoreAdditionLv = value; }
    }

    public float ScoreAddition
    {
        get { return scoreAddition; }
        set { scoreAddition = value; }
    }

    public int NowSelectClothesId
    {
        get { return nowSelectClothesId; }
        set { nowSelectClothesId = value; }
    }

    /// <summary>
    /// Sets the level of one bought skill and its multiplier, the SkillLvRate_Config rate of that
    /// level (e.g. lv 3 rate 1.2 makes the shield last 1.2 times its base time).
    /// </summary>
    public void SetSkillLvAndTimeByType(int lv, SkillPriceType type)
    {
        SkillRateModel rateModel = ConfigContext.GetInstance().GetSkillRateModelByLv(lv);
        // A level with no rate row still gets stored, with multiplier 1. For example, lv 4 with no
        // row gives shieldLv 4 and shieldTime 1.
        float rate = rateModel != null ? rateModel.getRate() : 1f;
        // The rate is looked up before the switch, but any type other than these four changes
        // nothing.
        switch (type)
        {
            case SkillPriceType.Shield:
                shieldLv = lv;
                shieldTime = rate;
                break;
            case SkillPriceType.Menget:
                magentLv = lv;
                magentTime = rate;
                break;
            case SkillPriceType.WuDiChongCi:
                paperAirPlaneLv = lv;
                paperAirPlaneTime = rate;
                break;
            case SkillPriceType.ScoreAddition:
                scoreAdditionLv = lv;
                scoreAddition = rate;
                break;
        }
    }

    public int getSkillLvBySkillType(SkillPriceType type)
    {
        switch (type)
        {
            case SkillPriceType.Shield:
                return shieldLv;
            case SkillPriceType.Menget:
                return magentLv;
            case SkillPriceType.WuDiChongCi:
                return paperAirPlaneLv;
            case SkillPriceType.ScoreAddition:
                return scoreAdditionLv;
        }
        // Types outside the four report level 0, although every stored level starts at 1.
        return 0;
    }

    public HeroType GetHeroType()
    {
        return heroType;
    }

    public void setHeroType(HeroType heroType)
    {
        this.heroType = heroType;
    }

    public string getAssetPath()
    {
        return assetPath;
    }

    public void setAssetPath(string assetPath)
    {
        this.assetPath = assetPath;
    }

    public string getShowName()
    {
        return showName;
    }

    public void setShowName(string showName)
    {
        this.showName = showName;
    }

    /// <summary>
    /// "0" gives no skill, "5" or "5,8" the skill ids (zeros skipped).
    /// </summary>
    public void setPassiveSkill(string passiveSkill)
    {
        passiveSkillList = ParseIdList(passiveSkill, ',');
    }

    public List<int> getPassiveSkillList()
    {
        return passiveSkillList;
    }

    public void setUnLockType(HeroUnlockEnum unLockType)
    {
        this.unLockType = unLockType;
    }

    public void setUnLockCost(string unLockCost)
    {
        this.unLockCost = unLockCost;
    }

    public int getUnLockSMSId()
    {
        return unLockSMSId;
    }

    public void setUnLockSMSId(int unLockSMSId)
    {
        this.unLockSMSId = unLockSMSId;
    }

    public string getShowPrice()
    {
        return showPrice;
    }

    public void setShowPrice(string showPrice)
    {
        this.showPrice = showPrice;
    }

    /// <summary>
    /// Place in the hero carousel, starting at 1.
    /// </summary>
    public int getOrder()
    {
        return order;
    }

    public void setOrder(int order)
    {
        this.order = order;
    }

    public string getAudioStr()
    {
        return audioStr;
    }

    public void setAudioStr(string audioStr)
    {
        this.audioStr = audioStr;
    }

    public void setAudioStr2(string audioStr2)
    {
        this.audioStr2 = audioStr2;
    }

    public void setAudioStr3(string audioStr3)
    {
        this.audioStr3 = audioStr3;
    }

    /// <summary>
    /// A random id of the ';'-separated voice list ("14061;14062"); 0 when the list is empty.
    /// </summary>
    public int getRandomAudioId()
    {
        // A null or empty audioStr gives 0, so callers must treat 0 as "no voice".
        return RandomId(audioStr);
    }

    public int getRandomAudioId2()
    {
        return RandomId(audioStr2);
    }

    public int getRandomAudioId3()
    {
        return RandomId(audioStr3);
    }

    public string getSkillDesc()
    {
        return skillDesc;
    }

    public void setSkillDesc(string skillDesc)
    {
        this.skillDesc = skillDesc;
    }

    public void setBossStartVoiceId(string bossStartVoiceId)
    {
        this.bossStartVoiceId = bossStartVoiceId;
    }

    public int getHiAudioId()
    {
        // Each call re-parses the string and draws again, so two calls in a row can return
        // different ids.
        return RandomId(hiAudioId);
    }

    public void setHiAudioId(string hiAudioId)
    {
        this.hiAudioId = hiAudioId;
    }

    public int getJumpAudioId()
    {
        return RandomId(jumpAudioId);
    }

    public void setJumpAudioId(string jumpAudioId)
    {
        this.jumpAudioId = jumpAudioId;
    }

    /// <summary>
    /// "95001,95002": the hero's outfits, the first one its default.
    /// </summary>
    public void setClothesList(string clothesIdList)
    {
        clothesList = ParseIdList(clothesIdList, ',');
    }

    public List<int> getClothesList()
    {
        return clothesList;
    }

    private static List<int> ParseIdList(string ids, char separator)
    {
        List<int> list = new List<int>();
        // A null or empty string gives an empty list instead of failing.
        if (string.IsNullOrEmpty(ids))
        {
            return list;
        }
        string[] arr = ids.Split(separator);
        for (int i = 0; i < arr.Length; i++)
        {
            // Skips blank entries, such as the middle of "5,,8" or the end of "5,8,". Without
            // this, int.Parse would throw on them.
            if (string.IsNullOrEmpty(arr[i].Trim()))
            {
                continue;
            }
            // int.Parse accepts the surrounding spaces left after splitting, as in " 8". A
            // non-numeric entry throws, so the whole set call fails.
            int value = int.Parse(arr[i]);
            // Dropping zeros is what turns "0" into an empty list. A 0 in the middle, as in
            // "5,0,8", gives [5, 8].
            if (value != 0)
            {
                list.Add(value);
            }
        }
        return list;
    }

    private static int RandomId(string ids)
    {
        List<int> list = ParseIdList(ids, ';');
        if (list.Count == 0)
        {
            return 0;
        }
        // Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
        // Count-1. In "14061;14062" each id has an even chance.
        return list[Random.Range(0, list.Count)];
    }
}
