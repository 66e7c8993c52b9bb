/*
 * Drives one hero's on-screen presence in a battle: its placement and facing, its walk to a
 * destination, and its turn and skill-ready effects. Init must run first; it fixes facing, the
 * entry position and the cached skeleton positions, and Revive with a new skeleton runs it again.
 * Move only records a target, delay and direction, and Update then steps the CharacterController
 * each frame until the target is reached. Event handlers registered while enabled update the
 * effects and the attack-bonus marker whenever the active hero changes.
 */
using UnityEngine;
using System;
using com.evlalix.effect;
using System.Collections.Generic;
using com.evlalix.fsm;

[RequireComponent(typeof(CharacterController))]
public class BattleHero : BattleObj
{
	/// <summary>
	/// When true, Move hands its callback to a looping MOVE clip instead of keeping it for Update
	/// to invoke on arrival.
	/// </summary>
	public static readonly bool MOVE_CLIP = false;
	private Vector3 initialPos;
	public BattleGroundUI groundUi;
	public ParticleLoader turnReadyEffect;
	public ParticleLoader skillReadyEffect;
	public BattleTargetListener targetListener;
	private CharacterController moveCtrl;
	private Action callback;
	private BattlePartyType partyType;
	private Vector3 readyPos;
	private List<SkelPos> posList;

	public BattlePartyType battleType { get; private set; }
	
	protected override void OnEnable()
	{
		base.OnEnable();
		EventComponent.RegisterListener("battle.wait", OnBattleWait);
		EventComponent.RegisterListener("battle.turn", OnBattleTurn);
	}
	
	protected override void OnDisable()
	{
		base.OnDisable();
		EventComponent.DeregisterListener("battle.wait", OnBattleWait);
		EventComponent.DeregisterListener("battle.turn", OnBattleTurn);
	}

	private void OnBattleTurn(object o)
	{
		turnReadyEffect.Stop();
		skillReadyEffect.Stop();
		this.ui.attackBonusSwitch.Set();
	}
	
	/// <summary>
	/// Called with the hero whose turn it is; does nothing until data is bound.
	/// </summary>
	private void OnBattleWait(object o)
	{
		if (GetData() == null) {
			return;
		}
		BattleWaitData e = (BattleWaitData)o;
		var heroId = GetData().hero.Hero_before.Id;
		bool isTurn = heroId == e.heroId;
		if (isTurn) {
			NGUIEx.PlayUI(turnReadyEffect, 0);
			// A mana of 1 or more also shows the skill-ready effect; below that it is stopped.
			if (ui.GetMana() >= 1) {
				NGUIEx.PlayUI(skillReadyEffect, 0);
			} else {
				skillReadyEffect.Stop();
			}
		} else {
			turnReadyEffect.Stop();
			skillReadyEffect.Stop();
		    // The marker is only set for a living hero in an interactive, non-auto battle;
		    // otherwise it is cleared.
		    if (hp > 0 && BattleScene.data.Interactive && !e.auto) {
				if (StringEx.IsNotEmpty(e.heroId)) {
					// Same-party heroes leave the marker unchanged; for an opposing hero it is "-"
					// when this hero's unit advantage is the enemy's unit type, "+" when the
					// reverse holds, and "0" otherwise.
					if (BattleScene.CurrentReport.GetParty(heroId) != BattleScene.CurrentReport.GetParty(e.heroId)) {
						var unit = BattleScene.CurrentReport.GetHero(heroId).GetUnitType();
						var enemyUnit = BattleScene.CurrentReport.GetHero(e.heroId).GetUnitType();
						if (unit.GetAdvantage() == enemyUnit) {
							this.ui.attackBonusSwitch.Set("-");
						} else if (enemyUnit.GetAdvantage() == unit) {
							this.ui.attackBonusSwitch.Set("+");
						} else {
							this.ui.attackBonusSwitch.Set("0");
						}
					}
				}
			} else {
				this.ui.attackBonusSwitch.Set();
			}
        }
	}

	public void Init(BattleObjData data, HeroSkeleton skel, BattlePartyType partyType, Vector3 readyPos)
	{
		this.Init(skel, data, readyPos);
		this.partyType = partyType;
		this.readyPos = readyPos;
		// Every party type other than DEFENSE is mirrored, and its entry point sits 800 units
		// lower on x; DEFENSE enters 800 higher.
		GetSkeleton().FlipX(partyType != BattlePartyType.DEFENSE);
		this.initialPos = GetBattlePosition();
		if (partyType != BattlePartyType.DEFENSE) {
			this.initialPos.x -= 800;
		} else {
			this.initialPos.x += 800;
		}
		// Seeds the lookup cache that GetSkelPos searches first, so these three clips are always
		// found.
		posList = new List<SkelPos>();
		posList.Add(skel.GetSkelPos(AnimId.ATTACK));
		posList.Add(skel.GetSkelPos(AnimId.SKILL));
		posList.Add(skel.GetSkelPos(AnimId.IDLE));
		Idle();
	}
	
	/// <summary>
	/// Takes the replaced hero's positions and thumbnail, then rebinds that thumbnail to this
	/// hero's data.
	/// </summary>
	public void SubstituteFor(BattleHero h)
	{
		this.initialPos = h.initialPos;
		this.battlePos = h.battlePos;
		transform.position = h.transform.position;
		thumbnail = h.thumbnail;
		thumbnail.SetCell(this, GetData().hero);
	}
	
	public override Vector3 GetApproachPosition()
	{
		return transform.localPosition;
	}
	
	public void SetBattleInitialPosition()
	{
		transform.localPosition = this.initialPos;
	}

	// skill id or skill name
	public SkelPos GetSkelPos(string skillId)
	{
		// Each new clip found on the skeleton is appended, so repeated ids are looked up only
		// once.
		SkelPos pos = posList.Find((p) => p.clipName == skillId);
		if (pos != null) {
			return pos;
		}
		pos = GetSkeleton().GetSkelPos(skillId);
		if (StringEx.IsNotEmpty(pos.clipName)) {	// is clip?
			posList.Add(pos);
			return pos;
		} else {
			// if it's not a clip
			return posList.Find(
				(p) => p.clipName == AnimId.ATTACK
			);
		}
	}

	public Vector3 GetInitialPosition()
	{
		return this.initialPos;
	}

	private Vector3 dstPos;
	private Vector3 moveDir;
	private float moveDelay;
	public void Move(Vector3 localDst, float startDelay, Action callback)
	{
		this.dstPos = localDst;
		this.moveDelay = startDelay;
		// Direction is fixed here, so Update's arrival test measures against it rather than a
		// recomputed heading.
		this.moveDir = (dstPos - transform.localPosition).normalized;
		if (this.moveCtrl == null) {
			this.moveCtrl = GetComponent<CharacterController>();
		}
		if (MOVE_CLIP) {
			PlayClip(AnimId.MOVE, true, callback);
		} else {
			this.callback = callback;
		}
	}

	public void Stop()
	{
		GetSkeleton().StopClip();
		// Clearing moveCtrl halts Update's stepping, and clearing callback drops any pending
		// arrival notice.
		moveCtrl = null;
		callback = null;
	}
	
	public void Win(Action callback = null)
	{
		this.PlayClip(AnimId.VICTORY, true, null, callback);
	}
	
	private void Update()
	{
		// The start delay is counted down first; no movement happens until it reaches zero or
		// below.
		if (moveDelay > 0) {
			moveDelay -= Time.deltaTime;
		} else {
			if (moveCtrl != null) {
				Vector3 delta = moveDir * Time.deltaTime * BattleSceneConfig.Instance.showUpSpeed;
				moveCtrl.Move(delta);
				Vector3 d = dstPos - transform.localPosition;
				// A non-positive dot product means the hero reached or overshot the target; e.g.
				// moving along +x toward x=100 from x=95 with a step of 10 gives x=105, d.x=-5, so
				// it snaps to 100 and fires the callback.
				if (Vector3.Dot(d, moveDir) <= 0) {
					transform.localPosition = dstPos;
					moveCtrl = null;
					callback.Call();
				}
			}
		}
	}
	
	public void Revive(Action callback = null)
	{
		this.PlayClip(AnimId.IDLE, true, null, callback);
	}
	
	public void Revive(HeroSkeleton newSkel, Action callback = null)
	{
		// The old skeleton goes back to the pool before Init rebuilds facing, entry position and
		// the clip cache around the new one.
		if (GetSkeleton() != null) {
			SingletonBehaviour<HeroSkelPool>.Instance.Put(GetSkeleton());
		}
		Init(this.GetData(), newSkel, partyType, readyPos);
	}
}
