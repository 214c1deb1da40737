/*
 * Lazily created singleton, not a MonoBehaviour, that reads the passive skills of the hero with
 * the given id. If any of them equals GameAssetPool.ReliveSkillId, it sets
 * PlayerSession.IsEveryTimeFirstRelive to 0; otherwise the flag is left unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpecialSkillController
{
    private static SpecialSkillController _instance = null;
    public static SpecialSkillController GetInstance()
    {
        if (null == _instance)
        {
            _instance = new SpecialSkillController();
        }
        return _instance;
    }

    public void ChangeActiveSkill(int heroId)
    {
        HeroModel hero = ConfigContext.GetInstance().GetHeroByID(heroId);
        List<int> skill = hero.getPassiveSkillList();
        for (int i = 0; i < skill.Count; i++)
        {
            if (skill[i] == GameAssetPool.ReliveSkillId)
            {
                PlayerSession.getInstance().IsEveryTimeFirstRelive = 0;
            }
        }
    }
}
