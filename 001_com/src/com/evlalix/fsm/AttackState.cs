/*
 * Builds and runs one turn for the hero whose id is in the context. Effect actions are queued
 * first, then one step per valid skill in order, and the sequence ends by calling the context
 * callback. Skills by this hero become AttackActions, substitutes get a SubstituteAction, and
 * other heroes' skills start a Reaction in that actor's current state. OnExit stops the sequence
 * and every recorded action, then sends "battle.turn_over" with the turn.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using valvanor.anim;

namespace com.evlalix.fsm
{
	public class AttackState : BattleState
	{
		Sequence seq;
		List<HitAction> progressedActions;

		protected override void OnEnter(BattleObjContext context)
		{
			seq = new Sequence(true);
			progressedActions = new List<HitAction>();
			if(context.turn.Effect_infos.IsNotEmpty()) {
				for(int i = 0;i < context.turn.Effect_infos.Count;i ++) {
					var effectInfo = context.turn.Effect_infos[i];
					var action = new EffectAction(this, effectInfo);
					progressedActions.Add(action);
					seq.Add(action.Play);
				}
			}
			for (int i = 0; i < context.turn.Skill_infos.Count; i++)
			{
				MsgBattleSkillInfo curSkill = context.turn.Skill_infos[i];
				string actorId = curSkill.Actor_info.Hero_id;
				if(curSkill.IsValid())
				{
					if(actorId == context.id)
					{
						AttackAction act = new AttackAction(this, curSkill);
						progressedActions.Add(act);
						seq.Add(act.Play);
						BattleObj self = GetBattleObj();
						bool isActive = curSkill.IsActiveSkill (self.GetData().hero.Hero_before);
						bool hasSkillAttackAnim = self.GetSkeleton().IsExistAnim(AnimId.SKILL_ATTACK.ToString());
						// An active skill followed directly by this hero's normal attack is
						// merged, and i is advanced so the attack is not queued twice. For
						// example, skills [active, normal] by the same hero, with the skill_attack
						// animation present, become two actions in one loop pass, the second using
						// that animation.
						if (hasSkillAttackAnim && isActive && i + 1 < context.turn.Skill_infos.Count)
						{
							MsgBattleSkillInfo nextSkillInfo = context.turn.Skill_infos[i + 1];
							if (nextSkillInfo.Actor_info.Hero_id == context.id
								&& nextSkillInfo.IsNormalAttack())
							{
								AttackAction nextSkill = new AttackAction(this, nextSkillInfo);
								nextSkill.animId = AnimId.SKILL_ATTACK.ToString();
								progressedActions.Add(nextSkill);
								seq.Add(nextSkill.Play);
								i++;
							}
						}
					}
					else if(curSkill.IsSubstitute())
					{
						// The substitute action is created only when the sequence reaches this
						// step, and it is not recorded, so OnExit does not stop it.
						seq.Add((c)=> {
							SubstituteAction act = new SubstituteAction(curSkill);
							act.Play(c);
						});
					}
					else
					{
						seq.Add((c)=> {
							// The reaction is built when its step runs, so it uses the actor
							// machine's state at that moment. It is recorded only then, so OnExit
							// stops only reactions that have already started.
							BattleStateMachine machine = BSM.Instance.GetStateMachine (curSkill.Actor_info.Hero_id);
							Reaction reaction = new Reaction (machine.CurrentState as BattleState, curSkill);
							progressedActions.Add(reaction);
							reaction.Play(c);
						});
					}
				}
				else
				{
					// Skills that fail IsValid are logged and get no sequence step.
					log.Info ("Skill {0}.{1} has no targets.", GetBattleObj (), curSkill.Actor_info.Skill_id);
				}
			}
			seq.Play(context.Callback);
		}

		protected override void OnExit (BattleObjContext context)
		{
			seq.Stop();
			if(progressedActions.IsNotEmpty()) {
				progressedActions.ForEach(a=>a.Stop());
			}
			EventComponent.SendEvent("battle.turn_over", context.turn);
		}

		public override bool IsAtomic()
		{
			return false;
		}
	}
}
