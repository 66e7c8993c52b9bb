/*
 * Drives each hero through battle animations with one state machine per hero. The public methods
 * of BattleStateMachine first store their arguments in a BattleObjContext, then fire a
 * BattleTrigger, and the table built in the constructor picks the next BattleState. Every state
 * reads the same context and finds its battle object through BattleObjManager by the context id. A
 * state runs its own OnEnter or OnExit only while that object and its skeleton exist. Errors,
 * rejected triggers and failed entries are logged and then reported through context.Callback, so a
 * caller waiting for completion still gets an answer. BattleTurn only pairs a turn message with a
 * remaining-turn count.
 */
using UnityEngine;
public class BattleTurn {
	public int turnLeft;
	public MsgBattleTurnInfo turn;
	public BattleTurn(int turnLeft, MsgBattleTurnInfo turn) {
		this.turnLeft = turnLeft;
		this.turn = turn;
	}
}	// BattleTurn
namespace com.evlalix.fsm {
using UnityEngine;
using Solid.State;
using valvanor.log;

/// <summary>
/// Base for every state; the context field is set only in Entering, so Id, Context, GetBattleObj
/// and ToString depend on Entering having run first.
/// </summary>
public abstract class BattleState : ISolidState {
	public static readonly Loggerx log = BattleStateMachine.log;
	protected BattleObjContext context;
	public void Entering(object context) {
		try {
			// The "as" cast yields null if the machine passes anything other than a
			// BattleObjContext.
			this.context = context as BattleObjContext;
			log.Debug("{0} Enter", this);
			var battleObj = GetBattleObj();
			// If the object was removed or its skeleton is not loaded, OnEnter is skipped, so no
			// action is started and no callback is fired from here.
			if (battleObj != null && battleObj.GetSkeleton() != null) {
				this.OnEnter(this.context);
			}
		} catch (System.Exception e) {
			log.Error(null, e);
			// A failed entry still reports completion through the same callback that the states
			// pass to their actions.
			this.context.Callback();
		}
	}
	
	public void Exiting(object context) {
		try {
			log.Debug("{0} Exit", this);
			var battleObj = GetBattleObj();
			if (battleObj != null && battleObj.GetSkeleton() != null) {
				// Exiting uses the context it is given, not the field that Entering stored.
				this.OnExit(context as BattleObjContext);
			}
		} catch (System.Exception e) {
			log.Error(null, e);
		}
	}
	public string Id {
		get { return context.id; }
	}
	public BattleObjContext Context {
		get { return context; }
	}

	public BattleHero GetBattleHero() {
		var hero = SingletonBehaviour<BattleObjManager>.Instance.GetHero(context.id);
		return hero;
	}
	
	public BattleObj GetBattleObj() {
		var obj = SingletonBehaviour<BattleObjManager>.Instance.GetObj(context.id);
		return obj;
	}

	public override string ToString() {
		// Falls back to the raw id only when humanReadableId is null; an empty string is still
		// used here.
		var hrid = context.humanReadableId != null ? context.humanReadableId : context.id;
		return string.Format("[{0}] {1}", hrid, this.GetType().Name);
	}
	
	protected abstract void OnEnter(BattleObjContext context);
	protected abstract void OnExit(BattleObjContext context);
	public abstract bool IsAtomic();
}	// BattleState

/// <summary>
/// A closed set of triggers; the machine matches transitions against these static instances.
/// </summary>
public class BattleTrigger : EnumClass<BattleTrigger> {
	public static readonly BattleTrigger
		DuelAttack = new BattleTrigger("DualAttack"),
		Turn = new BattleTrigger("Turn"),
		Next = new BattleTrigger("Next"),
		Attacked = new BattleTrigger("Attacked"),
		Move = new BattleTrigger("Move"),
		Trap = new BattleTrigger("Trap"),
		Win = new BattleTrigger("Win"),
		DuelWin = new BattleTrigger("DuelWin"),
		DuelLose = new BattleTrigger("DuelLose"),
		Error = new BattleTrigger("Error"),
		PlayClip = new BattleTrigger("PlayClip"),
		Bonus = new BattleTrigger("Bonus");
	
	/// <summary>
	/// The private constructor allows no triggers other than the fields above.
	/// </summary>
	BattleTrigger(string id) : base(id) { }
}	// BattleTrigger

public class BattleStateMachine : SolidMachine<BattleTrigger> {
	
	public static readonly Loggerx log = LogManager.GetLogger(typeof(BattleStateMachine));
	public System.Action idleCallback;
	/// <summary>
	/// This one context object is shared by the machine and all its states, so fields written by
	/// Move, Turn or Attacked are what the next OnEnter reads.
	/// </summary>
	public readonly BattleObjContext context = new BattleObjContext();
	public string Id { get { return context.id; } }

	public BattleStateMachine(string id, BattlePartyType partyType) {
		context.id = id;
		context.partyType = partyType;
		context.sm = this;
		this.Context = context;
		// A trigger with no transition from the current state is routed to OnError and does not
		// throw.
		this.OnInvalidTrigger(OnError);
		// The guards run when Attacked fires, after Attacked() has stored the new target and turn,
		// so a hero still alive enters AttackedState and one that is not alive enters DeadState.
		State<IdleState>()
			.IsInitialState()
			.On(BattleTrigger.Next).GoesTo<IdleState>()
			.On(BattleTrigger.Trap).GoesTo<TrapState>()
			.On(BattleTrigger.Move).GoesTo<MoveState>()
			.On(BattleTrigger.DuelAttack).GoesTo<DuelState>()
			.On(BattleTrigger.Turn).GoesTo<AttackState>()
			.On(BattleTrigger.Attacked, () => context.IsAlive()).GoesTo<AttackedState>()
			.On(BattleTrigger.Attacked, () => !context.IsAlive()).GoesTo<DeadState>()
			.On(BattleTrigger.PlayClip).GoesTo<PlayClipState>()
			.On(BattleTrigger.Win).GoesTo<WinState>()
			.On(BattleTrigger.DuelWin).GoesTo<DuelWinState>()
			.On(BattleTrigger.DuelLose).GoesTo<DuelLoseState>()
			.On(BattleTrigger.Bonus).GoesTo<BonusState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		// Next also checks IsAlive here, so a hero that died from this hit goes to DeadState
		// instead of Idle.
		State<AttackedState>()
			.On(BattleTrigger.Move).GoesTo<MoveState>()
			.On(BattleTrigger.Turn).GoesTo<AttackState>()
			.On(BattleTrigger.Next, () => context.IsAlive()).GoesTo<IdleState>()
			.On(BattleTrigger.Next, () => !context.IsAlive()).GoesTo<DeadState>()
			.On(BattleTrigger.Attacked, () => context.IsAlive()).GoesTo<AttackedState>()
			.On(BattleTrigger.Attacked, () => !context.IsAlive()).GoesTo<DeadState>()
			.On(BattleTrigger.Win).GoesTo<WinState>()
			.On(BattleTrigger.DuelAttack).GoesTo<DuelState>()
			.On(BattleTrigger.DuelLose).GoesTo<DuelLoseState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		State<MoveState>()
			.On(BattleTrigger.Next).GoesTo<IdleState>()
			.On(BattleTrigger.Win).GoesTo<WinState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		State<TrapState>()
			.On(BattleTrigger.Next).GoesTo<IdleState>()
			.On(BattleTrigger.Attacked, () => context.IsAlive()).GoesTo<AttackedState>()
			.On(BattleTrigger.Attacked, () => !context.IsAlive()).GoesTo<DeadState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		State<DuelState>()
			.On(BattleTrigger.Next).GoesTo<IdleState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		State<AttackState>()
			.On(BattleTrigger.Next, () => context.IsAlive()).GoesTo<IdleState>()
			.On(BattleTrigger.Next, () => !context.IsAlive()).GoesTo<DeadState>()
			.On(BattleTrigger.Win).GoesTo<WinState>()
			.On(BattleTrigger.DuelWin).GoesTo<DuelWinState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		// Winning is final: Next leads to EndState, not back to Idle.
		State<WinState>()
			.On(BattleTrigger.Next).GoesTo<EndState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		State<DuelWinState>()
			.On(BattleTrigger.Next).GoesTo<IdleState>()
			.On(BattleTrigger.Move).GoesTo<MoveState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		State<DuelLoseState>()
			.On(BattleTrigger.Next).GoesTo<IdleState>()
			.On(BattleTrigger.Attacked).GoesTo<IdleState>()
			.On(BattleTrigger.Move).GoesTo<MoveState>()
			.On(BattleTrigger.Win).GoesTo<WinState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		// EndState and DeadState are left only through Turn, which revives the hero by way of
		// ReviveState and then Next back to Idle.
		State<EndState>()
			.On(BattleTrigger.Attacked).GoesTo<EndState>()
			.On(BattleTrigger.Turn).GoesTo<ReviveState>()
			.On(BattleTrigger.Next).GoesTo<EndState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		State<DeadState>()
			.On(BattleTrigger.Attacked).GoesTo<EndState>()
			.On(BattleTrigger.Turn).GoesTo<ReviveState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		State<ReviveState>()
			.On(BattleTrigger.Next).GoesTo<IdleState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		State<PlayClipState>()
			.On(BattleTrigger.Next).GoesTo<IdleState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		State<BonusState>()
			.On(BattleTrigger.Next).GoesTo<IdleState>()
			.On(BattleTrigger.Attacked, () => context.IsAlive()).GoesTo<AttackedState>()
			.On(BattleTrigger.Attacked, () => !context.IsAlive()).GoesTo<DeadState>()
			.On(BattleTrigger.Turn).GoesTo<AttackState>()
			.On(BattleTrigger.Error).GoesTo<EndState>();
		// Start is called only after every state and transition has been declared.
		Start();
	}

	/// <summary>
	/// Calls the generic CompareExchange with TransitionedEventHandler on a local null, so nothing
	/// is stored or changed.
	/// </summary>
	public void AOT() {
		TransitionedEventHandler handler = null;
		System.Threading.Interlocked.CompareExchange(ref handler, null, null);
	}

	/// <summary>
	/// Every state maps Error to EndState, so an invalid trigger parks the hero there and then
	/// signals completion.
	/// </summary>
	void OnError(System.Type type, BattleTrigger t) {
		Trigger(BattleTrigger.Error);
		context.Callback();
	}
	
	/// <summary>
	/// Ignores the call outside scenes whose name starts with "battle"; an exception inside a
	/// transition is logged and then reported through the callback.
	/// </summary>
	private void TriggerSafe(BattleTrigger t) {
		if (!SceneStack.GetCurrentScene().StartsWith("battle")) {
			Assert.Fail((UnityEngine.Object)null, "Invalid call");
			return;
		}
		try {
			Trigger(t);
		} catch (System.Exception e) {
			log.Error(null, e);
			context.Callback();
		}
	}

	/// <summary>
	/// The position and delay are stored before the trigger because MoveState's entry reads them
	/// from the context.
	/// </summary>
	public void Move(Vector3 pos, float startDelay) {
		context.movePos = pos;
		context.moveDelay = startDelay;
		TriggerSafe(BattleTrigger.Move);
	}
	
	public void Trap(MsgBattleTrapInfo trapInfo) {
		context.trap = trapInfo;
		TriggerSafe(BattleTrigger.Trap);
	}
	
	public void Turn(MsgBattleTurnInfo turn) {
		context.turn = turn;
		TriggerSafe(BattleTrigger.Turn);
	}

	public void DuelAttack(string opponentId) {
		context.duelOpponent = opponentId;
		TriggerSafe(BattleTrigger.DuelAttack);
	}
	
	/// <summary>
	/// Both values are set before the trigger, since the IsAlive guards and the turn read by
	/// DeadState depend on them.
	/// </summary>
	public void Attacked(MsgBattleTargetInfo target, MsgBattleTurnInfo turn) {
		context.attackedTarget = target;
		context.turn = turn;
		TriggerSafe(BattleTrigger.Attacked);
	}
	
	public void Next() {
		log.Debug("[{0}] Next", this);
		TriggerSafe(BattleTrigger.Next);
	}
	
	/// <summary>
	/// BonusState and DuelLoseState derive from FreeState, so those states count as free along with
	/// DeadState.
	/// </summary>
	public bool IsFree() {
		return CurrentState is FreeState || CurrentState is DeadState;
	}
	
	public bool Is<T>() {
		return this.CurrentState is T;
	}
	
	public void Win() {
		TriggerSafe(BattleTrigger.Win);
	}

	public void DuelWin() {
		TriggerSafe(BattleTrigger.DuelWin);
	}

	public void DuelLose() {
		TriggerSafe(BattleTrigger.DuelLose);
	}

	public void ShowUp() {
		PlayClip((string)AnimId.IN);
	}
	
	public void PlayClip(string clip) {
		this.context.clip = clip;
		TriggerSafe(BattleTrigger.PlayClip);
	}

	/// <summary>
	/// Builds a synthetic skill in which this hero is both actor and only target, with hp set to
	/// its value before the duel and group 1, then stores it for BonusState.
	/// </summary>
	public void Bonus(MsgBattleHeroInfo info, string bonusType, int atkUpValue) {
		var skill = new MsgBattleSkillInfo();
		skill.Actor_info = new MsgBattleSkillActorInfo();
		skill.Actor_info.Hero_id = Id;
		skill.Target_infos = new System.Collections.Generic.List<MsgBattleTargetInfo>();
		var target = new MsgBattleTargetInfo();
		target.Hero_id = context.id;
		target.Hp_remains = info.Hero_before.GetHp(false);
		target.Group_id = 1;
		skill.Target_infos.Add(target);
		context.bonus = skill;
		TriggerSafe(BattleTrigger.Bonus);
	}
	
	public BattleHero GetHero() {
		return SingletonBehaviour<BattleObjManager>.Instance.GetHero(context.id);
	}

	public override string ToString() {
		// Returns "-" without a context and, unlike BattleState, also falls back to the id when
		// humanReadableId is empty.
		return context != null ? ((!context.humanReadableId.IsEmpty()) ? context.humanReadableId : context.id) : "-";
	}

}	// BattleStateMachine
}	// namespace com.dryad.fsm
