/*
 * Holds several hero battle states plus the duel script that drives them. BonusState, DeadState,
 * DuelLoseState and DuelState start an action or a sequence on entry and stop it on exit. DuelBSM
 * works out a whole duel in its constructor, then moves heroes through BSM triggers as the caller
 * invokes HoldBack, Attack, PlayOver, AtkUp and GetBackToBattle. Hits are passed as the
 * "battle.duel_hit" event: DuelAction sends it and DuelBSM.OnHit moves the bar. HoldBack registers
 * the listener and Stop removes it.
 */
using UnityEngine;
using Spine;
using System.Collections.Generic;
 
namespace com.evlalix.fsm {
public class BonusState : FreeState {
	private AttackAction action;
	
	protected override void OnEnter(BattleObjContext context) {
		var effects = Singleton<BattleEffectTable>.Instance.GetEffects("duel_atk_up");
		// Plays the bonus skill built by BattleStateMachine.Bonus with the "duel_atk_up" effects
		// and reports completion through context.Callback.
		this.action = new AttackAction(this, context.bonus, effects);
		action.Play(context.Callback);
	}
	
	protected override void OnExit(BattleObjContext context) {
		this.action.Stop();
	}
	
	public override bool IsAtomic() {
		return true;
	}
	
}	// BonusState

public class DeadState : BattleState {
	readonly bool DISAPPEAR = false;
	HeroSkeleton skel;
	valvanor.anim.Sequence seq;

	protected override void OnEnter(BattleObjContext context) {
		var obj = GetBattleObj();
		obj.ReleaseStatusEffects();
		obj.GetSkeleton().HideIdleEffect();
		if (DISAPPEAR) {
			seq.Add(()=>{
					obj.GetSkeleton().SetColor(new Color(1,1,1,0), SingletonBehaviour<BattleSceneConfig>.Instance.disappearDuration);
					if (obj.shadow != null) 
						obj.shadow.Die();
				});
		}
		// A prisoner who never acts again in this report stays on the field as a prisoner, while
		// any other hero plays the death sequence.
		var prisoner = BattleScene.data.GetPrisoner(this.Id);
		if (prisoner != null 
			&& !WillReviveLater(prisoner, context.turn)) {
			obj.StopClip();
			obj.SetPrisoner();
		} else {
			skel = obj.GetSkeleton();
			if (skel != null) {
				// The skeleton's "sub" animation event spawns the hero's death effects through
				// OnSubEvent.
				skel.SetEventListener("sub", OnSubEvent);
			}
			seq = new valvanor.anim.Sequence(true);
			seq.Add(obj.Die);
			seq.Play(OnDieEnd);
		}
		// Clears the hit that killed the hero so it is not read again.
		context.attackedTarget = null;
	}
	
	/// <summary>
	/// Scans the report's turns in order and, once it passes the current turn (matched by
	/// reference), returns true if any later turn is acted by the prisoner; if the current turn is
	/// null or not found, it returns false.
	/// </summary>
	bool WillReviveLater(MsgBattlePrisonerInfo prisoner, MsgBattleTurnInfo current) {
		var next = false;
		foreach (var turn in BattleScene.Report.Battle_turn_infos) {
			if (next) {
				if (prisoner.Prisoner.Hero_id == turn.Actor_info.Hero_id) 
					return true;
			} else {
				next = (current == turn);
			}
		}
		return false;
	}
	
	protected override void OnExit(BattleObjContext context) {
		if (seq != null)
			seq.Stop();
		if (skel != null)
			skel.ClearEventListeners();
	}

	void OnDieEnd() {
		// Only objects whose id contains "WALL" are hidden and play the destroy sound after dying.
		if (context.id.Contains("WALL")) {
			GetBattleObj().SetHpBarVisible(false);
			GetBattleObj().gameObject.SetActive(false);
			Singleton<AudioTable>.Instance.Play("battle.destroy_guardian");
		}
	}
	
	/// <summary>
	/// Spawns each death effect anchored to its bone and mirrored to match the skeleton's flip.
	/// </summary>
	void OnSubEvent(Spine.Event e) {
		var table = Singleton<BattleHeroSkillTable>.Instance;
		var skill = table.GetSkill(skel.heroType);
		var createList = skill.GetDeadEffects();
		var isFlipX = skel.GetFlipX();
		if (ArrayEx.IsNotEmpty(createList)) {
			for (int i = 0; i < createList.Length; i++) {
				var bone = skel.GetBone(createList[i].bone);
				SingletonBehaviour<BattleEffectManager>.Instance.CreateAnchoredEffect(createList[i], isFlipX, bone).Play(null);
			}
		}
	}
	
	public override bool IsAtomic() {
		return false;
	}
}	// DeadState

public class DuelAction : HitAction {
	List<MsgBattleTargetInfo> targets = new List<MsgBattleTargetInfo>();
	/// <summary>
	/// Builds a single target for the opponent with hp int.MaxValue and group 1, and plays it as a
	/// "NORMAL_ATTACK".
	/// </summary>
	internal DuelAction(BattleState state, string opponentId) : base(state, state.Id, "NORMAL_ATTACK") {
		var target = new MsgBattleTargetInfo();
		target.Hero_id = opponentId;
		target.Hp_remains = int.MaxValue;
		target.Group_id = 1;
		targets.Add(target);
	}
	
	protected override void OnHitEvent() { 
		// Does not damage the opponent directly; it raises the duel hit event, which DuelBSM.OnHit
		// turns into the bar and hit animation.
		EventComponent.SendEvent("battle.duel_hit", targets[0]);
	}

	protected override List<MsgBattleTargetInfo> GetTargets() {
		return targets;
	}
}	// DuelAction

public class DuelBSM {
	private class DuelData {
		public string attacker, target;
		public long hp;
		public float barValue;
	}

	List<DuelData> attackList = new List<DuelData>();
	MsgBattleDualInfo duel;
	BSM bsm;
	MsgBattleReport report;
	UIProgressBarAnim bar;
	
	DuelData current;
	
	/// <summary>
	/// The bar runs from 0 to this maximum and starts at its midpoint, 5000.
	/// </summary>
	const float MAX_BAR_VALUE = 10000f;
	
	public DuelBSM(MsgBattleReport report, BSM bsm, UIProgressBarAnim bar) {
		this.report = report;
		this.duel = report.Battle_dual_info;
		this.bsm = bsm;
		this.bar = bar;
		this.bar.Init(MAX_BAR_VALUE/2, MAX_BAR_VALUE);

		var MAX_ATTACK = 10000;
		long holdbackDamage = MAX_ATTACK, winnerDamage = MAX_ATTACK;
		// Random.Range on ints excludes the upper bound, so this gives 2 or 3 attacks per side, or
		// 1 when the power gap is at least 500.
		var attackCount = UnityEngine.Random.Range(2, 4);	// random attack count between 2~3
		// if pow gap is 500 or more, then set attack count 1
		if (System.Math.Abs(duel.Pow_provokee - duel.Pow_provoker) >= MAX_BAR_VALUE/20) {
			attackCount = 1;
		}
		// The sides alternate, starting with the provoker; when the provoker wins, the turn count
		// is odd, so the provoker also acts last.
		var turns = attackCount * 2;
		if (duel.Hero_id_winner == duel.Hero_id_provoker)	// if winner was attacker, then reduce one turn
			turns--;
		
		// With 2 attacks, each hit removes between 5000 and 9998 hp, so two hits always bring
		// 10000 down to 0.
		var minHp = MAX_ATTACK / attackCount;
		var maxHp = (attackCount > 1) ? (MAX_ATTACK / (attackCount - 1) - 1) : MAX_ATTACK;

		var attacker = duel.Hero_id_provoker;
		// create attack list. 
		for (int i = 0; i < turns; i++) {
			// Turn i hits the same hero that turn i-2 hit, so it starts from the hp that hit left
			// behind.
			var enemyHp = (i < 2) ? MAX_ATTACK : attackList[i - 2].hp;
			var data = new DuelData();
			attackList.Add(data);
			// Every turn except the last leaves at least 100 hp; the last target is then forced to
			// 0 below.
			int buffer = (i < turns - 1) ? MAX_ATTACK/100 : 0;
			data.hp = System.Math.Max(buffer, enemyHp - UnityEngine.Random.Range(minHp, maxHp));
			data.attacker = attacker;
			if (MsgBattlePartyInfoEx.GetHero(report.Battle_party_attack, attacker) != null) {
				winnerDamage = data.hp;
			} else {
				holdbackDamage = data.hp;
			}
			// The bar holds holdbackDamage's share of the two values scaled to 10000; both start
			// at 10000, giving 5000.
			data.barValue = ((float)holdbackDamage / (holdbackDamage + winnerDamage) * MAX_BAR_VALUE);
			data.target = attacker = GetOpponent(attacker);
		}
		// set last value
		attackList[turns-1].hp = 0;
	}

	public void HoldBack(System.Action callback) {
		bsm.TriggerAll(sm => {
			var hero = sm.GetHero();
			sm.Move(hero.GetInitialPosition(), 0);
		}, callback);
		EventComponent.RegisterListener("battle.duel_hit", OnHit);
	}
	
	/// <summary>
	/// Takes the attacks one at a time and starts the next from the completion callback of the
	/// previous, so they play strictly in order; current stays set for OnHit.
	/// </summary>
	public void Attack(System.Action callback) {
		if (attackList.IsNotEmpty()) {
			current = attackList[0];
			attackList.RemoveAt(0);

			bsm.Trigger(current.attacker, sm => {
				sm.DuelAttack(current.target);
				}, () => {
			   	Attack(callback);
				});
		} else {
			callback.Invoke();
		}
	}
	
	public void PlayOver(System.Action callback) {
		bsm.Trigger(duel.Hero_id_winner, sm=>sm.DuelWin(), null);
		if (duel.GetLoserId().IsNotEmpty()) {
			bsm.Trigger(duel.GetLoserId(), sm=>sm.DuelLose(), null);
		}
		// The callback runs right away, without waiting for the win and lose states to finish.
		callback.Invoke();
	}
	
	public void GetBackToBattle(System.Action callback) {
		var prisonerId = duel.GetPrisonerId();
		bsm.TriggerAll(sm => {
			var hero = sm.GetHero();
			// The prisoner is not moved back; both duelists get their hp reset and are set to
			// idle.
			if (hero.Id != prisonerId) {
				sm.Move(hero.GetBattlePosition(), 0);
			}
		}, callback);
		
		var attacker = SingletonBehaviour<BattleObjManager>.Instance.GetHero(duel.Hero_id_provoker);
		if (attacker != null) {
			attacker.ResetHp();
			attacker.Idle();
		}
		var defender = SingletonBehaviour<BattleObjManager>.Instance.GetHero(duel.Hero_id_provokee);
		if (defender != null) {
			defender.Idle();
			defender.ResetHp();
		}

		// Clears any attacks still queued and deregisters the hit listener.
		Stop();
	}

	public void AtkUp(System.Action callback) {
		var party = report.GetDuelWinnerParty();
		foreach (var info in party.Hero_infos) {
			bsm.Trigger(info.Hero_before.Id, sm=>sm.Bonus(info, "duel_atk_up", duel.Atk_bonus_winner_party), callback);
		}
	}

	void OnHit(object o) {
		var target = o as MsgBattleTargetInfo;
		// Moves the bar to the value precomputed for the attack now playing, then plays the hit on
		// the target.
		bar.Begin(current.barValue, null);
		SingletonBehaviour<BattleObjManager>.Inst.GetHero(target.Hero_id).Attacked(null);
	}
	
	string GetOpponent(string attacker) {
		return attacker == duel.Hero_id_provoker ? 
			duel.Hero_id_provokee : duel.Hero_id_provoker;
	}
	
	public void Stop() {
		attackList.Clear();
		EventComponent.DeregisterListener("battle.duel_hit", OnHit);
	}
}	// DuelBSM

public class DuelLoseState : FreeState {
	
	protected override void OnEnter(BattleObjContext context) {
		GetBattleHero().GetSkeleton().SetColor(Color.gray);
		// If the duel produced a prisoner, the loser becomes that prisoner, otherwise it dies;
		// either way it stays gray until the state is left.
		if (StringEx.IsNotEmpty(BattleScene.Report.Battle_dual_info.GetPrisonerId())) {
			GetBattleHero().Idle();
			GetBattleHero().SetPrisoner();
		} else {
			GetBattleHero().Die(null);
		}
	}
	
	protected override void OnExit(BattleObjContext context) {
		GetBattleHero().GetSkeleton().SetColor(Color.white);
	}
	
	public override bool IsAtomic() {
		return false;
	}
}	// DuelLoseState

public class DuelState : BattleState {
	private DuelAction action;
	
	protected override void OnEnter(BattleObjContext context) {
		this.action = new DuelAction(this, context.duelOpponent);
		// Attacks the opponent stored by DuelAttack() and reports completion when the action ends.
		action.Play(context.Callback);
	}
	
	protected override void OnExit(BattleObjContext context) {
		this.action.Stop();
	}
	
	public override bool IsAtomic() {
		return false;
	}
	
}	// DuelState
}	// namespace com.dryad.fsm
