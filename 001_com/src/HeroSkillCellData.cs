/*
 * Carries one trait, its locked flag and an optional click callback into a HeroSkillCell.
 */
using System;

public class HeroSkillCellData
{
	public MsgTrait skill;

	public bool isLocked;

	public Action<HeroSkillCell> selectCallback;

	public HeroSkillCellData(MsgTrait skill, bool isLocked, Action<HeroSkillCell> selectCallback = null)
	{
		this.skill = skill;
		this.isLocked = isLocked;
		this.selectCallback = selectCallback;
	}
}
