/*
 * Holds one skill paired with one of its targets, both fixed at construction.
 */
using UnityEngine;

public class BattleTargetData {
	public readonly MsgBattleSkillInfo skill;
	public readonly MsgBattleTargetInfo target;

	public BattleTargetData(MsgBattleSkillInfo skill, MsgBattleTargetInfo target) {
		this.skill = skill;
		this.target = target;
	}
}	// BattleTargetData
