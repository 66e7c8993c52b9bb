/*
 * Loads and tracks the battle's heroes, guardians and trap, keeping per-party hero ids for HP and
 * shield totals. Preload reads a battle report, fetches a skeleton for each hero not already
 * registered, binds it either to its party slot card or to a hidden copy of slot 5, and records it
 * by id. Guardians and the trap reuse the fixed objects in siegeGuardian, guardian and trap.
 * GetObj resolves a target id to one of those objects or a hero, and SubstituteHero and AddHero
 * later move hidden heroes into view. Clear releases everything and must run before a new report
 * is loaded, since Preload skips ids that are still registered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using valvanor.anim;
using valvanor.log;
using UnityEngine;
using Object=UnityEngine.Object;

public class BattleObjManager : SingletonBehaviour<BattleObjManager>, IEnumerable, IEnumerable<BattleHero> {
	/// <summary>
	/// Reserved target ids that GetObj maps to the fixed objects instead of the hero dictionary.
	/// </summary>
	public const string SIEGE_GUARDIAN="WALL_ATK";
	public const string GUARDIAN="WALL";
	public const string TRAP="TRAP";
	public static readonly Loggerx log=LogManager.GetLogger(typeof(BattleObjManager));
	public BattleHero[] defenseCards;
	public BattleHero[] offenseCards;
	public BattleObj siegeGuardian;
	public BattleObj guardian;
	public BattleObj trap;

	/// <summary>
	/// Heroes keyed by hero id; this holds hidden copies too, which are not in the card arrays.
	/// </summary>
	private readonly Dictionary<string, BattleHero> heroes=new Dictionary<string, BattleHero>();
	/// <summary>
	/// Hero ids per side, filled by Preload, which are the only ids summed by the HP and shield
	/// totals.
	/// </summary>
	private readonly List<string> defense=new List<string>();
	private readonly List<string> offense=new List<string>();
	
	/// <summary>
	/// Yields the slot cards only, attack side first, including empty slots and excluding the
	/// hidden copies.
	/// </summary>
	IEnumerator IEnumerable.GetEnumerator(){
		foreach (BattleHero h in offenseCards){
			yield return h;
		}
		foreach (BattleHero h in defenseCards){
			yield return h;
		}
	}
	
	/// <summary>
	/// Slot cards start hidden, and PreloadHero shows only the slots that the report fills.
	/// </summary>
	protected override void AwakeImpl(){
		foreach (BattleHero defCard in defenseCards){
			defCard.SetActiveEx(false);
		}
		foreach (BattleHero offCard in offenseCards){
			offCard.SetActiveEx(false);
		}
	}

	protected override void OnDestroyImpl(){}

	private BattleHero[] GetParty(BattlePartyType partyType){
		return partyType==BattlePartyType.ATTACK ? offenseCards : defenseCards;
	}

	/// <summary>
	/// A hero with a server slot id takes that slot card and is shown; one without takes a clone of
	/// slot 5 and stays hidden for later substitution, so each party array needs at least six
	/// cards. If the skeleton can't be loaded, the exception is thrown inside the pool callback and
	/// callback is never called.
	/// </summary>
	private void PreloadHero(MsgBattleHeroInfo h, String cardId, bool allyAttack, BattlePartyType partyType, Action callback){
		SingletonBehaviour<HeroSkelPool>.Inst.Get(cardId, false, delegate(HeroSkeleton skel) {
			if (skel!=null){
                // 서버에서 전송하는 Slot_id
				BattleHero[] party=GetParty(partyType);
				BattleObjData d=new BattleObjData(h, allyAttack, partyType.ToString());
				BattleHero hero=null;
				if (h.__isset.slot_id){
					hero=party[h.Slot_id];
                    hero.SetActiveEx(true);
				}else{
					hero=party[5].InstantiateEx();
                    hero.SetActiveEx(false);
				}
				CreateBattleObj(skel, d, hero, partyType);
				callback();
			}else{
                throw new ArgumentException(cardId);
			}
		});
	}
	
	// 겹치는 영웅 캐릭터 제거 
	public void Preload(MsgBattleReport report, Action callback = null) {
		Sequence rootSeq = new Sequence(false);

		// allyAttack is true when the player's own party is the attacking one; defenders and the
		// defense wall and trap get the opposite flag.
		bool allyAttack = MsgBattleReportEx.GetMyParty(report)==report.Battle_party_attack;
		if (report.Battle_party_attack != null) {
			foreach (MsgBattleHeroInfo attacker in report.Battle_party_attack.Hero_infos) {
				if (GetHero(attacker.GetId()) == null) {
					// Copied into a local so that each delegate captures its own hero and not the
					// shared loop variable.
					MsgBattleHeroInfo h = attacker;
					// The id is recorded before loading, so it is in offense even while its
					// skeleton is still loading.
					offense.Add(h.Hero_before.Id);
					rootSeq.AddConcurrent(delegate(Action c) {
						PreloadHero(h, h.Hero_before.Card_id, allyAttack, BattlePartyType.ATTACK, c);
					});
				}
			}
		}
        if (report.Battle_party_defense != null) {
			foreach (MsgBattleHeroInfo defender in report.Battle_party_defense.Hero_infos) {
				if (GetHero(defender.GetId()) == null) {
					MsgBattleHeroInfo h = defender;
					defense.Add(h.Hero_before.Id);
					rootSeq.AddConcurrent(delegate(Action c) {
						PreloadHero(h, h.Hero_before.Card_id, !allyAttack, BattlePartyType.DEFENSE, c);
					});
				}
			}
		}
		if (report.Battle_wall_info_atk != null) {
			// Walls and the trap are queued with Add, while heroes use AddConcurrent.
			rootSeq.Add (delegate(Action c){
				SingletonBehaviour<HeroSkelPool>.Instance.Get(GetGuardianId(report.Battle_wall_info_atk), false, delegate(HeroSkeleton obj) {
					CreateGuardian(obj, allyAttack, true, report.Battle_wall_info_atk);
					// The siege guardian's skeleton is mirrored horizontally after its Init.
					obj.FlipX(true);
					c();
				});
			});
		}
		if (report.Battle_wall_info != null) {
			rootSeq.Add (delegate(Action c){
				SingletonBehaviour<HeroSkelPool>.Instance.Get(GetGuardianId(report.Battle_wall_info), false, delegate(HeroSkeleton obj) {
					CreateGuardian(obj, !allyAttack, false, report.Battle_wall_info);
					c();
				});
			});
		}
		if (report.Battle_trap_info != null) {
			rootSeq.Add (delegate(Action c) {
				SingletonBehaviour<HeroSkelPool>.Instance.Get(GetTrapId(report.Battle_trap_info), false, delegate(HeroSkeleton obj) {
					CreateTrap(obj, !allyAttack, report.Battle_trap_info);
					c ();
				});
			});
		}
		rootSeq.Play(callback);
	}
	
	public void SetHpBar() {
		defenseCards.ForEach(delegate(BattleHero h) {
			ShowHpBar(h);
		});
		offenseCards.ForEach(delegate(BattleHero h) {
			ShowHpBar(h);
		});
		ShowHpBar(guardian);
		ShowHpBar(siegeGuardian);
	}
	
	/// <summary>
	/// Skipped for null objects and for slots that never got a skeleton; the trap is never passed
	/// here.
	/// </summary>
	private void ShowHpBar(BattleObj obj) {
		if (obj!=null && obj.GetSkeleton()!=null) {
			obj.SetHp(obj.GetData().hp, obj.shield);
			obj.SetHpBarVisible(true);
		}
	}

	/// <summary>
	/// Returns null for a slot whose card has no skeleton, i.e. one the report left empty.
	/// </summary>
	public BattleHero GetHero(BattlePartyType partyType, int slotId){
		BattleHero hero=GetParty(partyType)[slotId];
		if (hero.GetSkeleton()!=null) {
			return hero;
		}
		return null;
	}

	public BattleHero GetHero(string heroId){
		return heroes.Get(heroId);
	}
	
	public BattleObj GetObj(string targetId) {
		if (targetId==GUARDIAN) {
			return guardian;
		}
		if (targetId==SIEGE_GUARDIAN) {
			return siegeGuardian;
		}
		if (targetId==TRAP) {
			return trap;
		}
		return GetHero(targetId);
	}
	
	private void CreateBattleObj(HeroSkeleton skel, BattleObjData data, BattleHero hero, BattlePartyType partyType){
		// The card's position is taken in this manager's space before it is reparented with its
		// local transform kept, and Init receives that position.
		Vector3 localPos=transform.InverseTransformPoint(hero.transform.position);
		hero.transform.SetParent(transform, false);
		hero.Init(data, skel, partyType, localPos);
		skel.SetRenderOrder("bg5", 3, 3100);
		AddHero(hero);
	}
	
	public void CreateGuardian(HeroSkeleton skel, bool ally, bool attack, MsgBattleWallInfo wallInfo){
		if (wallInfo==null) {
			return;
		}
		BattleObjData data=new BattleObjData(wallInfo, ally);
		// attack selects the siege guardian; the object is deactivated before Init.
		if (attack) {
		    siegeGuardian.gameObject.SetActive(false);
		    siegeGuardian.Init(skel, data, siegeGuardian.GetLocalPosition());
		}
		else {
		    guardian.gameObject.SetActive(false);
		    guardian.Init(skel, data, guardian.GetLocalPosition());
		}
	}

	public void CreateTrap(HeroSkeleton skel, bool ally, MsgBattleTrapInfo trapInfo){
	    if (trapInfo==null) {
		    return;
		}
		BattleObjData data=new BattleObjData(trapInfo, ally);
        trap.gameObject.SetActive(false);
		trap.Init(skel, data, trap.GetLocalPosition());
	}
	
	private void AddHero(BattleHero hero){
		if (hero==null || hero.Id==null) {
			return;
		}
		BattleHero beforeHero;
		// A second hero with the same id replaces the first entry instead of throwing.
		if (heroes.TryGetValue(hero.Id, out beforeHero)){
			heroes.Remove(hero.Id);
		}
		heroes.Add(hero.Id, hero);
	}
	
	/// <summary>
	/// Also empties the id lists and dictionary so that the next Preload loads every hero again.
	/// </summary>
	public void Clear() {
		guardian.Release();
		siegeGuardian.Release();
		trap.Release();
		offenseCards.ForEachEx(delegate(BattleHero c) {
			c.Release();
		});
		defenseCards.ForEachEx(delegate(BattleHero c) {
			c.Release();
		});
		offense.Clear();
		defense.Clear();
		heroes.Clear();
	}
	
	public long GetOffenseHp() {
		return GetHpSum(offense);
	}
	
	public long GetDefenseHp() {
		return GetHpSum(defense);
	}
	
	public long GetOffenseShield() {
		return GetShieldSum(offense);
    }

    public long GetDefenseShield() {
		return GetShieldSum(defense);
	}
	
	private long GetHpSum(IEnumerable<string> ids) {
		long hp=0;
		// Every id in the list must be registered, or GetHero returns null here; the sum is a
		// long.
		foreach (string cardId in ids) {
			BattleHero h=GetHero(cardId);
			hp+=h.hp;
		}
		return hp;
	}
	
	private long GetShieldSum(IEnumerable<string> ids) {
		long sum=0;
		foreach (string cardId in ids) {
			BattleHero h=GetHero(cardId);
			sum+=h.shield;
		}
		return sum;
	}

    public IEnumerator<BattleHero> GetEnumerator(){
		foreach (BattleHero h in offenseCards){
			yield return h;
		}
		foreach (BattleHero h in defenseCards){
			yield return h;
		}
	}

    /// <summary>
    /// next takes prev's place and becomes visible while prev is hidden; both ids must be
    /// registered.
    /// </summary>
    public void SubstituteHero(string prevId, string nextId){
		BattleHero prev=GetHero(prevId);
		BattleHero next=GetHero(nextId);

		next.SubstituteFor(prev);
		prev.SetActiveEx(false);
		next.SetActiveEx(true);
	}
	
	/// <summary>
	/// Puts a registered, usually hidden, hero into the given slot card's place and shows it.
	/// </summary>
	public void AddHero(BattlePartyType partyType, int slotNo, string nextId){
		BattleHero slot=partyType==BattlePartyType.ATTACK?offenseCards[slotNo]:defenseCards[slotNo];
		BattleHero next=GetHero(nextId);
		next.SubstituteFor(slot);
		next.GetInitialPosition();
		next.SetActiveEx(true);
	}

	public static string GetTrapId(MsgBattleTrapInfo trap){
		// Level is zero-padded to three digits, e.g. level 7 gives "trap_007" and 1234 gives
		// "trap_1234".
		return string.Format("trap_{0:D3}", trap.Level);
	}

	public static string GetGuardianId(MsgBattleWallInfo wall){
		return string.Format("guard_{0:D3}", wall.Level);
	}
}
