/*
 * Holds one skill's configuration and runtime state: id, names, icon, owning Transform, boss id,
 * cooldown, time left and effect and audio id strings. It also stores a skill type defaulting to
 * Relive, a parameter string, a position, an effect parent and a BossDiffcultModel list.
 * getEffectList and getAudioList parse their comma strings into int arrays on the first successful
 * call and cache the result. Clone makes a shallow copy, so a clone shares the list, the
 * Transforms and any already cached arrays with its source.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillModel: System.ICloneable {

    private int id;
    private string name;
    private string showName;
    private string skillIcon;
    private Transform owner;
    private int bossId;
    private float cd;
    private float leftTime;
    private string effect;
    private string audio;
    /// <summary>
    /// These caches for getEffectList and getAudioList stay null until first parsed. setEffect and
    /// setAudio do not clear them, so a later set does not change a list that was already parsed.
    /// </summary>
    private int[]effectList;
    private int[]audioList;
    private SkillTypeEnum skillType = SkillTypeEnum.Relive;
    private string parameter;
    private Vector3 positionSkill = Vector3.zero;
    private Transform effectParent;
    private List<BossDiffcultModel> bossDiffcultModelList;
     
    public SkillModel() { }
    #region
    public void setBossDiffcultModelList(List<BossDiffcultModel> bossDiffcultModelList) {
        this.bossDiffcultModelList = bossDiffcultModelList;
    }

    public List<BossDiffcultModel> getBossDiffcultModelList() {
        return bossDiffcultModelList;
    }
    #endregion
    /// <summary>
    /// MemberwiseClone copies fields only. Value fields such as cd, leftTime and positionSkill are
    /// independent in each copy, while the list, the Transforms and the int arrays stay shared
    /// references.
    /// </summary>
    public System.Object Clone() {
        return this.MemberwiseClone();
    }

    public int getId() {
        return id;
    }

    public void setId(int id)  {
        this.id = id;
    }
    public int getBossId() {
        return bossId;
    }


    public void setBossId(int id) {
        bossId = id;
    }

    public string getName() {
        return name;
    }

    public void setName(string name) {
        this.name = name;
    }

    public string getShowName() {
        return showName;
    }

    public void setIcon(string skillIcon) {
        this.skillIcon = skillIcon;
    }

    public string getIcon() {
        return skillIcon;
    }

    public void setShowName(string showName) {
        this.showName = showName;
    }

    /**
     * @return the owner
     */
    public Transform getOwner() {
        return owner;
    }

    /**
     * @param owner the owner to set
     */
    public void setOwner(Transform owner) {
        this.owner = owner;
    }

    public float getCd() {
        return cd;
    }

    public void setCd(float cd) {
        this.cd = cd;
    }

    public float getLeftTime() {
        return leftTime;
    }

    public void setLeftTime(float leftTime) {
        this.leftTime = leftTime;
    }
    public string getEffect() {
        return effect;
    }

    public void setEffect(string effect) {
        this.effect = effect;
    }

    public string getAudio() {
        return audio;
    }

    public void setAudio(string audio) {
        this.audio = audio;
    }

    public SkillTypeEnum getSkillType() {
        return skillType;
    }

    public void setSkillType(SkillTypeEnum skillType) {
        this.skillType = skillType;
    }

    /// <summary>
    /// Parses effect such as "3,7," into [3,7] and drops the empty part left by a trailing comma. A
    /// null or empty effect returns null and is not cached, so later calls try again. An empty part
    /// in the middle, as in "3,,7", makes int.Parse throw.
    /// </summary>
    public int [] getEffectList() {
        if (effectList != null)
            return effectList;
        if (string.IsNullOrEmpty(effect))
            return null;
        var arrs = effect.Split(',');
        if (arrs == null || arrs.Length == 0)
            return null;

        int len = arrs.Length;
        if (string.IsNullOrEmpty(arrs[len-1])){
            len--;
		}
        this.effectList = new int[len];
        for (int i = 0; i < len; i++) {
            int value = int.Parse(arrs[i]);
            this.effectList[i] = value;
        }

        return this.effectList;
    }

    /// <summary>
    /// Uses the same parse-and-cache steps as getEffectList, applied to the audio string.
    /// </summary>
    public int [] getAudioList() {
        if (audioList != null)
            return audioList;
        if (string.IsNullOrEmpty(audio))
            return null;
        var arrs = audio.Split(',');
        if (arrs == null || arrs.Length == 0)
            return null;

        int len = arrs.Length;
        if (string.IsNullOrEmpty(arrs[len-1])) {
            len--;
        }
        this.audioList = new int[len];
        for (int i = 0; i < len; i++) {
            int value = int.Parse(arrs[i]);
            this.audioList[i] = value;
        }

        return this.audioList;
    }

    public string getParameter() {
        return parameter;
    }

    public void setParameter(string parameter) {
        this.parameter = parameter;
    }

    public Vector3 getPositionSkill() {
        return positionSkill;
    }

    public void setPositionSkill(Vector3 positionSkill) {
        this.positionSkill = positionSkill;
    }

    public Transform getEffectParent() {
        return this.effectParent;
    }

    public void setEffectParent(Transform effectParent) {
        this.effectParent = effectParent;
    }

      /// <summary>
      /// Parses "id,value;id,value" into a new dictionary that is not stored on the model. For
      /// example, "1,0.5;2,1.5;" gives {1:0.5, 2:1.5}, with the trailing ';' dropped. Null, empty
      /// or exactly "0" returns null. A duplicate id makes Add throw, and an entry without a comma
      /// throws on d[1].
      /// </summary>
      public Dictionary<int, float> ParseStringDouble(string mess) {

        if (string.IsNullOrEmpty(mess) || mess.Equals("0")) {
            return null;
        }
        var arrs = mess.Split(';');
        if (arrs == null || arrs.Length == 0)
            return null;

        int len = arrs.Length;
        if (string.IsNullOrEmpty(arrs[len-1])) {
            len--;
        }
        Dictionary<int, float> dict = new Dictionary<int, float>();
        for (int i = 0; i < len; i++) {
            var d = arrs[i].Split(',');
            int _id = int.Parse(d[0]);
            float _db = float.Parse(d[1]);
            dict.Add(_id, _db);
        }
           
        return dict;
    }
}
