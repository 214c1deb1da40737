/*
 * Applies skills by attaching one GameBaseSkill component per SkillTypeEnum and reusing it on
 * later triggers. Awake publishes this controller on PlayerSession as skillController. AddSkill
 * finds the cached component or adds one by class name to the model owner's GameObject. It then
 * enables it, updates it from the model, plays its start effect, and releases it and starts its
 * timer, either at once or, for PaperAirplane, after 0.7 s. StopSkillEffect closes the effects of
 * a cached skill and disables it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class SkillController : MonoBehaviour {
    /// <summary>
    /// Holds one component per skill type, keyed by type alone. The GameObject a type is first
    /// added to is the one used for every later trigger, whatever owner a later model names.
    /// </summary>
    public Dictionary<SkillTypeEnum, GameBaseSkill> skillDic = new Dictionary<SkillTypeEnum, GameBaseSkill>();

    /// <summary>
    /// Each string is a class name passed to AddComponent(string), so it must exactly match the
    /// name of a GameBaseSkill subclass.
    /// </summary>
    private static string BossLightingSkill = "BossLightingSkill";
    private static string BossThrowItems = "BossThrowItemsSkill";
    private static string Cake = "CakeSkill";
    private static string ClockWork = "ClockWorkSkill";
    private static string DoubleGoldCoin = "DoubleGoldCoinSkill";
    private static string GetGoldCoin = "GetGoldCoinSkill";
    private static string Invincible = "InvincibleSkill";
    private static string Magnet = "MagnetSkill";
    private static string PaperAirplane = "PaperAirplaneSkill";
    private static string Relive = "ReliveSkill";
    private static string RemoteAttack = "RemoteAttackSkill";
    private static string Shield = "ShieldSkill";
    private static string ThrowStone = "ThrowStoneSkill";
    private static string Wing = "WingSkill";
    private static string WoNiu = "WoNiuSkill";
    private static string SuperMagnet = "SuperMagnetSkill";

	void Awake () {
        PlayerSession.getInstance().skillController = this;
    }

    public void OnSkillTrigger(SkillModel skill)
    {
        AddSkill(skill);
    }

    private void AddSkill(SkillModel model)
    {
        if (model == null)
        {
            return;
        }

        GameBaseSkill skill = null;

        // The owner is read before the cache check, so the model needs an owner even when the
        // component is already cached.
        GameObject owner = model.getOwner().gameObject;
        if (skillDic.ContainsKey(model.getSkillType()))
        {
            skill = skillDic[model.getSkillType()];
        }
        else
        {
            // If the added component is not a GameBaseSkill, the as cast gives null. That null is
            // stored in the cache, and the null check below then skips this type on every trigger.
            skill = owner.AddComponent(SkillTypeToString(model.getSkillType())) as GameBaseSkill;
            skillDic.Add(model.getSkillType(), skill);
        }

        if (skill != null)
        {
            skill.enabled = true;
            skill.UpdateInformation(model);

            skill.PlayStartEffect();
            // Only PaperAirplane waits 0.7 s in StartSkill before Release and StartTime; every
            // other type runs them immediately.
            if (model.getSkillType() == SkillTypeEnum.PaperAirplane)
            {
                StopCoroutine("StartSkill");
                StartCoroutine(StartSkill(skill));
            }
            else
            {
                skill.Release();
                skill.StartTime();
            }
        }
    }

    IEnumerator StartSkill(GameBaseSkill skill)
    {
        yield return new WaitForSeconds(0.7f);
        skill.Release();
        skill.StartTime();
    }

    /// <summary>
    /// Maps a skill type to its component class name. Any value without a case falls back to
    /// GetGoldCoinSkill.
    /// </summary>
    private string SkillTypeToString(SkillTypeEnum skillType)
    {
       
        switch (skillType)
        {
            case SkillTypeEnum.BossThrowItems:
                return BossThrowItems;
            case SkillTypeEnum.Cake:
                return Cake;
            case SkillTypeEnum.ClockWork:
                return ClockWork;
            case SkillTypeEnum.DoubleGoldCoin:
                return DoubleGoldCoin;
            case SkillTypeEnum.GetGoldCoin:
                return GetGoldCoin;
            case SkillTypeEnum.Invincible:
                return Invincible;
            case SkillTypeEnum.Magnet:
                return Magnet;
            case SkillTypeEnum.PaperAirplane:
                return PaperAirplane;
            case SkillTypeEnum.Relive:
                return Relive;
            case SkillTypeEnum.RemoteAttack:
                return RemoteAttack;
            case SkillTypeEnum.Shield:
                return Shield;
            case SkillTypeEnum.ThrowStone:
                return ThrowStone;
            case SkillTypeEnum.Wing:
                return Wing;
            case SkillTypeEnum.WoNiu:
                return WoNiu;
            case SkillTypeEnum.BossLighting:
                return BossLightingSkill;
            case SkillTypeEnum.SuperMagnet:
                return SuperMagnet;
            default:
                return GetGoldCoin;
        }
        
    }

    /// <summary>
    /// Does nothing for a type that was never triggered. Otherwise the component stays attached and
    /// cached, so the next trigger re-enables the same instance.
    /// </summary>
    public void StopSkillEffect(SkillTypeEnum skillName)
    {
        if (skillDic.ContainsKey(skillName))
        {
            skillDic[skillName].CloseAllEffect();
            skillDic[skillName].enabled = false;
        }
    }

}
