/*
 * Bundles a trait, its hero, whether the upgrade button is pressable, and the callback that
 * receives this data.
 */
using System;

public class HeroSkillInfoCellData
{
	public MsgTrait skill;

	public MsgHero hero;

	public bool isActive;

	public Action<HeroSkillInfoCellData> callback;

	public HeroSkillInfoCellData(MsgTrait skill, MsgHero hero, bool isActive = false, Action<HeroSkillInfoCellData> callback = null)
	{
		this.skill = skill;
		this.hero = hero;
		this.isActive = isActive;
		this.callback = callback;
	}
}
