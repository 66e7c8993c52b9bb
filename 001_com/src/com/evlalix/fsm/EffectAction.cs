/*
 * A HitAction built from a battle effect entry. Its actor and status type come from the effect
 * info, and its targets are the effect's Target_infos. It counts as neither a skill nor an active
 * skill.
 */
using System.Collections.Generic;
using LitJson;

namespace com.evlalix.fsm
{
    public class EffectAction : HitAction
    {
        MsgBattleEffectInfo effect;
        internal EffectAction(BattleState state, MsgBattleEffectInfo e) : base(state, e.Actor_id, e.Status_type)
        {
			this.effect = e;
        }

        /// <summary>
        /// The hit event adds no work of its own.
        /// </summary>
        protected override void OnHitEvent()
        {
        }

        protected override bool IsActiveSkill()
        {
            return false;
        }

        protected override bool IsSkill()
        {
            return false;
        }

        protected override List<MsgBattleTargetInfo> GetTargets()
        {
			return effect.Target_infos;
        }

    }
}
