/*
 * Holds setters for a hero card's widgets: name, level stars, passive skill slots, unlock price,
 * upgrade text and two indicator objects. Callers pass in a HeroModel or plain values. The unlock
 * price label, the upgrade text label and the indicator object are optional and are skipped when
 * unassigned.
 */
using UnityEngine;

public class ShowUpgradeAndUnlock : MonoBehaviour
{
    public UILabel heroNameLabel;

    public UISprite[] heroStars;    

    public GameObject[] specialSkill;

    public UILabel unlockPriceLabel;

    public UILabel upgradeTextLabel;

    public UIGrid heroStarGrid;

    public GameObject teXiaoGameObject;

    public GameObject GanTanHaoObject;

    //显示解锁和升级
    public void SetTeXiaoGameObject(bool flag)
    {
        if (flag)
        {
            teXiaoGameObject.SetActive(true);
        }
        else
        {
            teXiaoGameObject.SetActive(false);
        }

    }

    //显示技能
    public void SetSpecialSkills(HeroModel model)
    {
        // Slot i of specialSkill matches passive skill i. A skill id of 0 leaves that slot
        // untouched, so a slot hidden beforehand stays hidden.
        for (int i = 0; i < model.getPassiveSkillList().Count; i++)
        {
            int skillId = model.getPassiveSkillList()[i];
            if (skillId != 0) {
                SkillModel skill = ConfigContext.GetInstance().GetSkillById(skillId);
                specialSkill[i].GetComponent<SpecialSkill>().setSkillNameLabel(skill.getShowName());
                specialSkill[i].gameObject.SetActive(true);
            }
        }
    }

    //显示升级
    public void SetStarSprites(HeroModel pModel)
    {
        // Every star is first reset to the empty sprite, and then the first Level stars are
        // filled. Level 3 with five stars fills indices 0 to 2.
        for (int i = 0; i < heroStars.Length; i++)
        {
            heroStars[i].spriteName = "Main_HeroStar2";
        }
        //根据等级显示星星
        int nowLv = pModel.Level;
        for (int i = 0; i < nowLv; i++)
        {
            heroStars[i].spriteName = "Main_HeroStar";
        }
        // Reposition re-lays the grid after the sprites change.
        heroStarGrid.Reposition();
    }

    public void SetHeroName(string nowHeroName)
    {
        heroNameLabel.text = nowHeroName;
    }

    public void SetUnlockPrice(string price)
    {
        if (unlockPriceLabel != null)
        {
            unlockPriceLabel.text = price;
        }
    }

    public void SetUpgradeText(string text)
    {
        if (upgradeTextLabel != null)
        {
            upgradeTextLabel.text = text;
        }
    }

    public void SetTiShiGameObject(bool flag)
    {
        if (GanTanHaoObject != null)
        {
            GanTanHaoObject.SetActive(flag);
        }

    }

}
