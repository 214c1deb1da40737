/*
 * Holds a skill's display data and its upgrade price per level. AddPriceToDictionary fills the
 * prices one level at a time and GetPriceByLv reads them. Levels above the full level are priced
 * as the full level, which is fixed at 5 with no setter. The price type is Shield until
 * SetSkillType changes it.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillLvUpPriceModel
{
	private int id;
    private string skillName;
    private string icon;
    private string skillDesc;
	private Dictionary<int, int> priceDictionary = new Dictionary<int, int>();
    private SkillPriceType skillPriceType = SkillPriceType.Shield;
    private int skillFullLv = 5;

	public SkillLvUpPriceModel (){
	}
    
    /// <summary>
    /// Dictionary.Add throws ArgumentException if the same level is added twice, so each level can
    /// be loaded only once.
    /// </summary>
    public void AddPriceToDictionary(int lv , int price ){
        priceDictionary.Add(lv, price);
    }
    
    /// <summary>
    /// Returns -1 both when no prices were loaded and when the clamped level has no entry. For
    /// example, lv 7 is clamped to 5 and returns the level-5 price. Levels of 0 or below are not
    /// clamped and give -1 unless such a key was added.
    /// </summary>
    public int GetPriceByLv( int lv ){
        if (priceDictionary.Count != 0) {
            int lvTemp = lv;
            if (lv > skillFullLv) {
                lvTemp = skillFullLv;
            }
            if (priceDictionary.ContainsKey(lvTemp)){
                return priceDictionary[lvTemp];
            }else{
                Debug.Log("no skill Level Up price where lv = " + lv);
                return -1;
            }
        } else {
            Debug.Log("priceDictionary.Count = 0 id = " + id);

            return -1;
        }

    }

    public void setId(int id) {
        this.id = id;
    }
    public int getId() {
        return id;
    }

    public void setSkillName(string skillName) {
        this.skillName = skillName;
    }

    public string getSkillName() {
        return skillName;
    }

    public void setSkillDesc(string skillDesc) {
        this.skillDesc = skillDesc;
    }

    public string getSkillDesc() {
        return skillDesc;
    }

    public void  setIcon(string iconName) {
        this.icon = iconName;
    }

    public string getIcon() {
        return icon;
    }
	
    public void SetSkillType(SkillPriceType type) {
        this.skillPriceType = type;
    }

    public SkillPriceType getSkillType() {
        return skillPriceType;
    }

    public int getFullLevel() {
        return skillFullLv;
    }
}
