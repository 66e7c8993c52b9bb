/*
 * Keeps one battle state machine per hero id, plus optional machines for each wall and the trap,
 * and publishes itself through a static Instance. Heroes not yet in battle wait in a substitute
 * map; SubstituteHero moves a replaced hero's machine to a dead map and activates its replacement.
 * Trigger and TriggerAll store a completion callback on a machine before firing it. Each
 * transition out of the listed action states reaches Next, which invokes that callback only once
 * no active machine is in an atomic state.
 */
using System;
using System.Collections.Generic;
using valvanor.log;
using Solid.State;

namespace com.evlalix.fsm
{
	/// <summary>
	/// Bunch of state machines
	/// </summary>
	public class BSM
	{
		/// <summary>
		/// Active machines keyed by hero, wall id or "TRAP"; substitute holds those not yet in
		/// battle and dead holds replaced ones.
		/// </summary>
		private Dictionary<string, BattleStateMachine> stateMachines;
		private Dictionary<string, BattleStateMachine> substitute;
		private Dictionary<string, BattleStateMachine> dead;
		private MsgBattleReport report;
        
		public static readonly Loggerx log = BattleStateMachine.log;

		internal BSM(MsgBattleReport report)
		{
			this.stateMachines = new Dictionary<string, BattleStateMachine>();
			this.substitute = new Dictionary<string, BattleStateMachine>();
			this.dead = new Dictionary<string, BattleStateMachine>();
			this.report = report;
			CreateStateMachine(report.Battle_party_attack, BattlePartyType.ATTACK);
			CreateStateMachine(report.Battle_party_defense, BattlePartyType.DEFENSE);
			// wall
			if (report.Battle_wall_info_atk != null) {
				string id = report.Battle_wall_info_atk.Id;
				this.stateMachines[id] = new BattleStateMachine(id, BattlePartyType.ATTACK);
				this.stateMachines[id].Transitioned += HandleTransitioned;
			}
			if (report.Battle_wall_info != null) {
				string id = report.Battle_wall_info.Id;
				this.stateMachines[id] = new BattleStateMachine(id, BattlePartyType.DEFENSE);
				this.stateMachines[id].Transitioned += HandleTransitioned;
			}
			// trap
			if (report.Battle_trap_info != null) {
				this.stateMachines["TRAP"] = new BattleStateMachine("TRAP", BattlePartyType.DEFENSE);
				this.stateMachines["TRAP"].Transitioned += HandleTransitioned;
			}
			Instance = this;
		}
		
		internal static BSM Instance { get; private set; }

		private void CreateStateMachine(MsgBattlePartyInfo party, BattlePartyType partyType)
		{
			// Each hero's machine is filed as active or substitute according to IsInBattle.
			foreach (var info in party.Hero_infos) {
				string heroId = info.Hero_before.Id;
				var m = CreateStateMachine(heroId, partyType);
				if (core.ex.Platform.isDebug) {
					m.context.humanReadableId = partyType.ToString() + (info.Slot_id + 1);
				}
				if (info.IsInBattle()) {
					stateMachines[heroId] = m;
				} else {
					substitute[heroId] = m;
				}
			}
		}
		
		private BattleStateMachine CreateStateMachine(string heroId, BattlePartyType partyType)
		{
			BattleStateMachine m = new BattleStateMachine(heroId, partyType);
			m.Transitioned += HandleTransitioned;
			return m;
		}
		
        private void HandleTransitioned(object sender, TransitionedEventArgs e)
		{
			// State StatusCheck
			if (typeof(AttackState).IsAssignableFrom(e.SourceState)
				|| typeof(MoveState).IsAssignableFrom(e.SourceState)
				|| typeof(DuelState).IsAssignableFrom(e.SourceState)
				|| typeof(BonusState).IsAssignableFrom(e.SourceState)
				|| typeof(WinState).IsAssignableFrom(e.SourceState)
				|| typeof(TrapState).IsAssignableFrom(e.SourceState)
				|| typeof(ReviveState).IsAssignableFrom(e.SourceState)
				|| typeof(EndState).IsAssignableFrom(e.TargetState)
				|| typeof(PlayClipState).IsAssignableFrom(e.SourceState)
			) {
				Next(sender as BattleStateMachine);
			}
		}

		internal List<BattleStateMachine> Find(Predicate<BattleStateMachine> method)
		{
			List<BattleStateMachine> filtered = new List<BattleStateMachine>();
			foreach (var m in stateMachines) {
				// Entries keyed "WALL", "WALL_ATK" or "TRAP" are skipped, as in TriggerAll.
				if (m.Key != "WALL" && m.Key != "WALL_ATK" && m.Key != "TRAP" && method(m.Value)) {
					filtered.Add(m.Value);
				}
			}
			return filtered;
		}

		
		internal delegate void TriggerMethod(BattleStateMachine m);
		internal void Trigger(string objId, TriggerMethod method, Action callback)
		{
			BattleStateMachine sm = stateMachines[objId];
			// The callback is stored before method runs so that a transition raised inside it
			// already finds it in Next.
			sm.idleCallback = callback;
			method(sm);
		}
		
		internal void TriggerAll(TriggerMethod method, Action callback)
		{
			foreach (var sm in stateMachines) {
				if (sm.Key != "WALL" && sm.Key != "WALL_ATK" && sm.Key != "TRAP") {
					sm.Value.idleCallback = callback;
					method(sm.Value);
				}
			}
		}
		
		internal BattleStateMachine GetStateMachine(string targetId)
		{
			var m = stateMachines.Get(targetId);
			if (m == null) {
				// Replaced heroes stay reachable through dead; heroes still waiting in substitute
				// are not searched.
				m = dead.Get(targetId);
			}
			return m;
		}
		
		internal BattleStateMachine GetEnemyMachine(string myId)
		{
			var m = stateMachines.Get(myId);
			bool isAttacker = m.context.partyType == BattlePartyType.ATTACK;
			var enemyParty = isAttacker ? report.Battle_party_defense : report.Battle_party_attack;
			var me = report.GetBattleHeroInfo(myId);
			// Picks the opposing hero in the same slot; e.g. an attacker in slot 2 facing
			// defenders in slots 0 and 1 gets the first defender listed.
			var enemy = enemyParty.Hero_infos.Find((h) => h.Slot_id == me.Slot_id);
			if (enemy != null) {
				return stateMachines.Get(enemy.Hero_before.Id);
			} else {
				return stateMachines.Get(enemyParty.Hero_infos[0].Hero_before.Id);
			}
		}
		
		public bool IsInActiveParty(string heroId)
		{
			var m = GetStateMachine(heroId);
			if (m == null) {
				return false;
			}
			// False as soon as a machine of the other party is in AttackState; true when none is,
			// even if no one attacks.
			foreach (var e in stateMachines.Values) {
				if (e.Is<AttackState>() && e.context.partyType != m.context.partyType) {
					return false;
				}
			}
			return true;
		}

		private void Next(BattleStateMachine s)
		{
			// Any atomic state among the active machines postpones the callback; the last machine
			// to leave one fires it.
			foreach (var m in stateMachines.Values) {
				BattleState state = m.CurrentState as BattleState;
				if (state.IsAtomic()) {
					return;
				}
			}
			s.idleCallback.Call();
		}
		
		public void Stop()
		{
			// Walls and the trap receive the Error trigger too, since no keys are skipped here.
			foreach (var m in stateMachines.Values) {
				m.Trigger(BattleTrigger.Error);
			}
		}
		
		public void SubstituteHero(string prevId, string nextId)
		{
			var m = stateMachines.Get(prevId);
			if (m != null) {
				// Dictionary.Add throws if prevId is already in dead, so a hero can be retired
				// once only.
				dead.Add(prevId, m);
				stateMachines.Remove(prevId);
			} else {
				log.Error("Why? {0} {1}", prevId, nextId);
			}
			AddHero(nextId);
		}
		
		public void AddHero(string nextId)
		{
			var m = substitute.Get(nextId);
			if (m != null) {
				substitute.Remove(nextId);
			} else {
				// A hero with no pending substitute gets a new machine, always on the ATTACK side.
				m = CreateStateMachine(nextId, BattlePartyType.ATTACK);
			}
			stateMachines[nextId] = m;
		}
		
		public void Dispose()
		{
			// Only the active map is cleared; substitute and dead keep their machines.
			this.stateMachines.Clear();
			Instance = null;
		}
	}
}
