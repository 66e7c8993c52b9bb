/*
 * Plays a battle object's response to a hit. If the target's bonus type is "DODGE" it plays a
 * dodge; otherwise it plays the attacked animation. It then calls the context callback, except in
 * the case below.
 */
namespace com.evlalix.fsm
{
	public class AttackedState : FreeState
	{
		valvanor.anim.Sequence seq;
		SkeletonGhost ghost;

		protected override void OnEnter(BattleObjContext context)
		{
			seq = new valvanor.anim.Sequence(true);
			if(context.attackedTarget.Bonus_info != null) {
				if(context.attackedTarget.Bonus_info.Type == "DODGE") {
					seq.Add(GetBattleObj().Dodge);
					var skills = context.turn.Skill_infos;
					// If the dodging hero acts in a later skill of the same turn, the dodge plays
					// without a callback. Otherwise the callback fires after the dodge. If no
					// skill holds the target, the index is -1 and the scan starts at the first
					// skill.
					var skillIndex = skills.FindIndex(skill => skill.Target_infos.Contains(context.attackedTarget));
					var hasTurnOver = skills.Count > skillIndex + 1;
					var isActor = false;
					for(int i = skillIndex+1;i < skills.Count;i ++) {
						if(skills[i] != null && skills[i].Actor_info.Hero_id.EqualsIgnoreCase(context.id)) {
							isActor = true;
							break;
						}
					}
					if(hasTurnOver && isActor) {
						seq.Play(null);
					} else {
						seq.Play(context.Callback);
					}
				} else {
					seq.Add(PlayAttacked);
					seq.Play(context.Callback);
				}
			}
			else {
				seq.Add(PlayAttacked);
				seq.Play(context.Callback);
			}
		}

		protected override void OnExit (BattleObjContext context)
		{
			seq.Stop();
		}

		void PlayAttacked(System.Action callback)
		{
			GetBattleObj().Attacked(callback);
		}

		public override bool IsAtomic()
		{
			return false;
		}
	}
}
