/*
 * Sets the icon sprite name and skill name text of one skill display entry.
 */
using UnityEngine;

public class SpecialSkill : MonoBehaviour
{
	public UISprite iconSprite;
	public UILabel skillNameLabel;

	public void setIconSprite (string iconName)
	{
		iconSprite.spriteName = iconName;
	}

	public void setSkillNameLabel (string skillName)
	{
		skillNameLabel.text = skillName;

	}
}
