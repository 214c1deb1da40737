using UnityEngine;

/// <summary>
/// The vacuum cleaner the hero holds while the magnet skill runs (HeroController.setXiChengQi).
/// The pull itself is done by GoldCoinRoot while magentSkillStatus is active; this shows or hides
/// the vacuum.
/// </summary>
public class XiChengQi : MonoBehaviour
{
    public void setXiChengQiActive(bool active)
    {
        gameObject.SetActive(active);
    }
}
