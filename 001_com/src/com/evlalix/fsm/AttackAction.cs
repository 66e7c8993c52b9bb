/*
 * Hit action for a skill the battle object performs itself. Its hit event adds nothing, and its
 * targets are exactly the skill's own target list.
 */
namespace com.evlalix.fsm
{
	public class AttackAction : HitAction {
		internal AttackAction(BattleState state, MsgBattleSkillInfo s) : base(state, s){}
		internal AttackAction(BattleState state, MsgBattleSkillInfo info, BattleEffects skill) : base(state, info, skill) {}
		protected override void OnHitEvent()
		{
		}	

		protected override System.Collections.Generic.List<MsgBattleTargetInfo> GetTargets ()
		{
			return skillInfo.Target_infos;
		}
	}
}
