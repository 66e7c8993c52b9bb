/*
 * Builds battle reports for replay from a spreadsheet TextAsset. Each Attack method fills a
 * response with fixed ids and empty lord and hero fields, asks LoadReport for a report, sets a
 * battle type and calls the callback at once. LoadReport parses the two hero sections into the
 * defense and offense lists. GetBattleReport then turns those lists into parties, adds optional
 * duel, trap and guardian info, and makes one turn per row of the turn section. SetWinnerParty
 * reads those turns back to set final hp and the winner, while statusMap carries each hero's
 * statuses from one turn row to the next.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.asset;
using UnityEngine;
using System.Linq;
using valvanor.collection;

public class CsvBattleServer : ReplayServer{
	/// <summary>
	/// Parsed in UTF-8 as a user file by every LoadReport call. Besides the hero and turn sections,
	/// column A may hold Background, duel, trap and guardian marker rows.
	/// </summary>
	public TextAsset table;
	/// <summary>
	/// Built from the offense heroes only and null until LoadReport first runs, which GetHeroes
	/// relies on to load lazily.
	/// </summary>
	private HeroMap heroes;
	/// <summary>
	/// Filled by LoadReport and read by GetBattleReport through CreateParty, so both lists must be
	/// loaded before a report is built.
	/// </summary>
	private List<MsgHero> defenseHeroes;
	private List<MsgHero> offenseHeroes;
	private const string DEFENSE_LORD_ID="defense";
	private const string OFFENSE_LORD_ID="offense";
	/// <summary>
	/// Full hp given to every generated hero, party, trap target and effect target; turn rows
	/// supply the hp that replaces it for targeted heroes.
	/// </summary>
	public const long HP=10000;
	/// <summary>
	/// Cleared for each report; holds the last recorded hp of each target hero.
	/// </summary>
	private Dictionary<string, long> hpMap=new Dictionary<string, long>();
	/// <summary>
	/// Statuses per hero id: CreateTurn updates them for the acting hero and GetStatus copies them
	/// into actor and target infos. Nothing in this class clears it, unlike hpMap.
	/// </summary>
	private MultiMap<string, MsgBattleStatusInfo> statusMap=new MultiMap<string, MsgBattleStatusInfo>();

	protected override void Init () {
		base.Init ();
	}

	/// <summary>
	/// The request is ignored; the response gets Report_id "1", an empty lord, an empty hero list
	/// and a freshly parsed report, and the callback runs synchronously. None of the Attack methods
	/// ever calls errorCallback.
	/// </summary>
	public override void AttackLord(MsgLegionBattleRequest req, Action<MsgLegionBattleResponse> callback, ErrorCallback errorCallback){
		MsgLegionBattleResponse res=new MsgLegionBattleResponse();
		res.Report_id="1";
		res.Lord_simple=new MsgLord();
		res.Heroes=new List<MsgHero>();
		res.Report = LoadReport();
		res.Report.Type_battle="PVP";
		callback.Call(res);
	}

	public override void AttackArena(MsgArenaBattleRequest req, Action<MsgArenaBattleResponse> callback, ErrorCallback errorCallback){
		MsgArenaBattleResponse res=new MsgArenaBattleResponse();
		res.Report_id="1";
		res.Lord_simple=new MsgLord();
		res.Heroes=new List<MsgHero>();
		res.Report = LoadReport();
		res.Report.Type_battle="PVP";
		callback.Call(res);
	}

	/// <summary>
	/// Sets no battle type, so the report keeps the "PVP" set by GetBattleReport, and it becomes
	/// the only entry of Report.Reports.
	/// </summary>
	public override void AttackConquest(MsgConquestAttackRequest req, Action<MsgConquestAttackResponse> callback, ErrorCallback errorCallback){
		MsgConquestAttackResponse res=new MsgConquestAttackResponse();
		res.Heroes=new List<MsgHero>();
		res.Report.Reports=new List<MsgBattleReport>();
		res.Report.Reports.Add(LoadReport());
		callback.Call(res);
	}

	public override void AttackPortal(MsgPortalAttackRequest req, Action<MsgPortalAttackResponse> callback, ErrorCallback errorCallback){
		MsgPortalAttackResponse res=new MsgPortalAttackResponse();
		res.Report_id="1";
		res.Lord_simple=new MsgLord();
		res.Heroes=new List<MsgHero>();
		res.Report = LoadReport();
		res.Report.Type_battle="PVP";
		callback.Call(res);
	}

	/// <summary>
	/// Overwrites the type with "COLOSSEUM". The methods below differ only in the type string and
	/// in which response fields they fill.
	/// </summary>
	public override void AttackColosseumDone(Action<MsgColosseumBattledoneResponse> callback, ErrorCallback errorCallback){
		MsgColosseumBattledoneResponse res=new MsgColosseumBattledoneResponse();
		res.Report_id="1";
		res.Lord_simple=new MsgLord();
		res.Heroes=new List<MsgHero>();
		res.Report = LoadReport();
		res.Report.Type_battle="COLOSSEUM";
		callback.Call(res);
	}

	public override void AttackMissionQuestDone(Action<MsgMissionQuestbuildinginvaderdoneResponse> callback, ErrorCallback errorCallback){
		MsgMissionQuestbuildinginvaderdoneResponse res=new MsgMissionQuestbuildinginvaderdoneResponse();
		res.Report_id="1";
		res.Heroes=new List<MsgHero>();
		res.Report = LoadReport();
		res.Report.Type_battle="PVE";
		callback.Call(res);
	}

	public override void RandomShipAttackDone(string fieldId, Action<MsgLandShipfightdoneResponse> callback, ErrorCallback errorCallback){
		MsgLandShipfightdoneResponse res=new MsgLandShipfightdoneResponse();
		res.Report_id="1";
		res.Report = LoadReport();
		res.Report.Type_battle="PVE";
		callback.Call(res);
	}

	public override void AttackDungeonBoss(MsgLandDungeonbossRequest req, Action<MsgLandDungeonbossResponse> callback, ErrorCallback errorCallback){
		MsgLandDungeonbossResponse res=new MsgLandDungeonbossResponse();
		res.Report_id="1";
		res.Lord=new MsgLord();
		res.Party_heroes=new List<MsgHero>();
		res.Report = LoadReport();
		res.Report.Type_battle="PVE";
		callback.Call(res);
	}

	public override void AttackDungeonDevan(MsgLandDungeoninvaderRequest req, Action<MsgLandDungeoninvaderResponse> callback, ErrorCallback errorCallback){
		MsgLandDungeoninvaderResponse res=new MsgLandDungeoninvaderResponse();
		res.Report_id="1";
		res.Lord=new MsgLord();
		res.Party_heroes=new List<MsgHero>();
		res.Report = LoadReport();
		res.Report.Type_battle="PVE";
		callback.Call(res);
	}

	public override void AttackExploreBossDone(string fieldId, Action<MsgLandBossdoneResponse> callback, ErrorCallback errorCallback){
		MsgLandBossdoneResponse res=new MsgLandBossdoneResponse();
		res.Report = LoadReport();
		res.Report.Type_battle="PVE";
		callback.Call(res);
	}

	public override void AttackExploreDevanDone(string fieldId, Action<MsgLandInvaderdoneResponse> callback, ErrorCallback errorCallback){
		MsgLandInvaderdoneResponse res=new MsgLandInvaderdoneResponse();
		res.Report = LoadReport();
		res.Report.Type_battle="PVE";
		callback.Call(res);
	}

	public override void AttackRaid(MsgLegionRaidRequest req, Action<MsgLegionRaidResponse> callback, ErrorCallback errorCallback){
		MsgLegionRaidResponse res=new MsgLegionRaidResponse();
		res.Report_id="1";
		res.Lord_simple=new MsgLord();
		res.Heroes=new List<MsgHero>();
		res.Report = LoadReport();
		res.Report.Type_battle="RAID";
		callback.Call(res);
	}

	/// <summary>
	/// Calls LoadReport only to fill heroes and discards the report it builds; later calls return
	/// the cached map until another LoadReport replaces it.
	/// </summary>
	public override HeroMap GetHeroes(){
		if(heroes==null)
			LoadReport();
		return heroes;
	}

	/// <summary>
	/// One row under a hero marker: column B is the hero id and column C the image.
	/// </summary>
	class HeroRow{
		[SpreadSheetColumn("B")]
		public string heroId;
		[SpreadSheetColumn("C")]
		public string image;

		/// <summary>
		/// Card_id is first set to the hero id and then overwritten with image, so the image column
		/// wins. Every hero is a LEGEND with unit UNIT302, full HP and an active "SKILL" trait
		/// first.
		/// </summary>
		public MsgHero ToMsg(){
			MsgHero res=new MsgHero();
			res.Unit=new MsgUnitSimple();
			res.Id=heroId;
			res.Card_id=heroId;
			res.Grade="LEGEND";
			res.Unit.Unit_id="UNIT302";
			res.Card_id=image;
			res.Hp=CsvBattleServer.HP;
			res.Hp_max=CsvBattleServer.HP;
			MsgTrait t=new MsgTrait();
			t.Id="SKILL";
			t.Is_active=true;
			res.Traits=new List<MsgTrait>();
			res.Traits.Add(t);

			// Mana is 3 or 4 because Range's int upper bound is exclusive, and only the second
			// trait is active. Levels are 0–99 and unlock levels are 30, 60, 90 and 120. At level
			// 45 the first trait unlocks (45>=30) and the second does not; the fourth never
			// unlocks, because the level tops out at 99.
			for(int i=0; i<4; i++)
				res.Traits.Add(CreateTrait(UnityEngine.Random.Range(3, 5), i==1, UnityEngine.Random.Range(0,100), (i+1)*30));
			return res;
		}

		private MsgTrait CreateTrait(int mana, bool active, int level, int unlockLevel){
			return new MsgTrait(){Id="trait", Mana=mana, Level=level, Unlock_level=unlockLevel, Is_active=active, Is_unlocked=level>=unlockLevel};
		}
	}

	/// <summary>
	/// Re-parses the whole table on every call, so the hero fields are replaced and the random
	/// traits and effect types differ between calls.
	/// </summary>
	public MsgBattleReport LoadReport(){
		SpreadSheet xls=new SpreadSheet(table, System.Text.Encoding.UTF8, SpreadSheetSourceType.USER_FILE);
		// Later searches start from the row found before, so the sheet must hold Defense Heroes,
		// then Offense Heroes, then Battle Turn.
		int row=xls.FindRow1("A", "Defense Heroes", 1);
		defenseHeroes=new List<MsgHero>();
		foreach(HeroRow h in xls.GetRows<HeroRow>(row)){
			MsgHero hero=h.ToMsg();
			defenseHeroes.Add(hero);
		}

		row=xls.FindRow1("A", "Offense Heroes", row);
		offenseHeroes=new List<MsgHero>();
		foreach(HeroRow h in xls.GetRows<HeroRow>(row)){
			MsgHero hero=h.ToMsg();
			offenseHeroes.Add(hero);
		}
		// Only offense heroes go into the map GetHeroes returns; defense heroes appear only in the
		// report's parties.
		heroes=new HeroMap(offenseHeroes, null, null, OFFENSE_LORD_ID);

		row=xls.FindRow1("A", "Battle Turn", row);
		var turns=xls.GetRows<BattleTurnRow>(row);
		// Must follow both hero loops, because GetBattleReport reads the hero lists from the
		// fields.
		MsgBattleReport res=GetBattleReport(xls, turns);
		MsgBattleReportEx.ReplaceMissing(res);
		return res;
	}

	/// <summary>
	/// One turn per row. targetHero may list several ids, hp is the value written to every target
	/// of the turn, bonus is a bonus type, and srcStatus is the status carried by the acting hero.
	/// </summary>
	class BattleTurnRow{
		[SpreadSheetColumn("B")]
		public string srcHero;
		[SpreadSheetColumn("C")]
		public string targetHero;
		[SpreadSheetColumn("D")]
		public bool attack;
		[SpreadSheetColumn("E")]
		public bool skill;
		[SpreadSheetColumn("F")]
		public long hp;
		[SpreadSheetColumn("G")]
		public bool counterAttack=false;
		[SpreadSheetColumn("H")]
		public string bonus;
		[SpreadSheetColumn("I")]
		public string srcStatus;
		[SpreadSheetColumn("J")]
		public string targetStatus;
	}

	/// <summary>
	/// Parties are built first because SetUpTrap reads the attack party. Turns are built before
	/// SetWinnerParty because the winner is derived from them, and SetWinnerParty overwrites the
	/// "DEFENSE" set here.
	/// </summary>
	private MsgBattleReport GetBattleReport(SpreadSheet ss, List<BattleTurnRow> turns){
		MsgBattleReport res=new MsgBattleReport();
		res.Type_party_winner="DEFENSE"; // ATTACK
		res.Type_battle="PVP";
		res.Type_battle_result="NORMAL";
		res.Type_tactics=new List<string>();
		res.Battle_party_defense=CreateParty(defenseHeroes, DEFENSE_LORD_ID);
		res.Battle_party_attack=CreateParty(offenseHeroes, OFFENSE_LORD_ID);

		res.Attacker_total_damage=0;
		res.Defender_total_damage=0;
		int background=ss.FindRow1("A", "Background", 1);
		res.Type_area=ss.GetString1(background, "B");
		res.Turn_max=100;
		res.Created_at=100;
		res.Version_battle_report="ver1.0";

		res.Battle_dual_info=SetUpDuel(ss);
		res.Battle_trap_info=SetUpTrap(ss, res.Battle_party_attack);
		res.Battle_wall_info=SetUpGuardian(ss);
		res.Battle_initial_infos=new List<MsgBattleTurnInfo>();
		res.Battle_turn_infos=CreateTurns(turns);
		SetWinnerParty(res);
		return res;
	}

	/// <summary>
	/// Returns null unless a "trap" row has a non-empty id in B and a positive level in C. The id
	/// is only checked and keeps no place in the result. Every attack-party hero becomes a target
	/// at full HP in group 1.
	/// </summary>
	private MsgBattleTrapInfo SetUpTrap(SpreadSheet xls, MsgBattlePartyInfo attackParty){
		int row=xls.FindRow1("A", "trap", 1);
		// A negative row means the marker was not found; the duel and guardian lookups check it
		// the same way.
		if(row>=0){
			string id=xls.GetString1(row, "B");
			int level=xls.GetInt1(row, "C");
			if(StringEx.IsNotEmpty(id) && level>0){
				MsgBattleTrapInfo trap=new MsgBattleTrapInfo();
				trap.Level=level;
				trap.Target_infos=new List<MsgBattleTargetInfo>();
				foreach(MsgBattleHeroInfo i in attackParty.Hero_infos){
					MsgBattleTargetInfo t=new MsgBattleTargetInfo();
					t.Hero_id=i.Hero_before.Id;
					t.Hp_remains=HP;
					t.Group_id=1;
					trap.Target_infos.Add(t);
				}
				return trap;
			}
		}
		return null;
	}

	/// <summary>
	/// Only the provoker in column B is required; the provokee from C is passed through even if
	/// empty.
	/// </summary>
	private MsgBattleDualInfo SetUpDuel(SpreadSheet ss){
		int row=ss.FindRow1("A", "duel", 1);
		if(row>=0){
			string srcHero=ss.GetString1(row, "B");
			string targetHero=ss.GetString1(row, "C");
			if(StringEx.IsNotEmpty(srcHero))
				return new MsgBattleDualInfo(){ Hero_id_provoker=srcHero, Hero_id_provokee=targetHero};
		}
		return null;
	}

	/// <summary>
	/// Like the trap, needs a non-empty id and a positive level, but keeps both in the result.
	/// </summary>
	private MsgBattleWallInfo SetUpGuardian(SpreadSheet xls){
		int row=xls.FindRow1("A", "guardian", 1);
		if(row>=0){
			string id=xls.GetString1(row, "B");
			int level=xls.GetInt1(row, "C");
			if(StringEx.IsNotEmpty(id) && level>0)
				return new MsgBattleWallInfo(){Level=level, Id=id};
		}
		return null;
	}

	/// <summary>
	/// Records one hp per target hero id from every skill target in every turn and writes it onto
	/// the matching Hero_after. The attack party is searched before the defense party, so an id
	/// found in both updates only the attacker. Heroes never targeted keep the hp of their clone.
	/// </summary>
	private void SetWinnerParty(MsgBattleReport report){
		hpMap.Clear();
		foreach(MsgBattleTurnInfo info in report.Battle_turn_infos){
			foreach(MsgBattleSkillInfo skill in info.Skill_infos){
				foreach(MsgBattleTargetInfo target in skill.Target_infos){
					hpMap.SetDefault(target.Hero_id, target.Hp_remains);
				}
			}
		}
		foreach(KeyValuePair<string, long> pair in hpMap){
			MsgBattleHeroInfo h=report.Battle_party_attack.Hero_infos.Find(i=>i.Hero_after.Id == pair.Key);
			if(h!=null){
				h.Hero_after.Hp=pair.Value;
			}else{
				h=report.Battle_party_defense.Hero_infos.Find(i=>i.Hero_after.Id == pair.Key);
				if(h!=null){
					h.Hero_after.Hp=pair.Value;
				}
			}
		}
		// The result is "ATTACK" if any attack hero has a recorded hp above zero, otherwise
		// "DEFENSE"; heroes never targeted don't count. Example: attackers A and B, with A
		// recorded at 0 and B absent, give "DEFENSE"; B recorded at 500 gives "ATTACK".
		bool attackerWin=true;
		foreach(MsgBattleHeroInfo info in report.Battle_party_attack.Hero_infos){
			string id=info.Hero_before.Id;
			if(hpMap.ContainsKey(id) && hpMap[id]>0){
				attackerWin=false;
				break;
			}
		}
		report.Type_party_winner=attackerWin? "DEFENSE" : "ATTACK";
	}

	/// <summary>
	/// Rows must be converted in order, because each CreateTurn updates statusMap for the rows
	/// after it.
	/// </summary>
	private List<MsgBattleTurnInfo> CreateTurns(List<BattleTurnRow> turns){
		List<MsgBattleTurnInfo> res=new List<MsgBattleTurnInfo>();
		foreach(BattleTurnRow t in turns){
			res.Add(CreateTurn(t));
		}
		return res;
	}

	MsgBattleEffectInfo CreateEffect(string actor, string status, params string[] targets){
		MsgBattleEffectInfo info=new MsgBattleEffectInfo();
		info.Actor_id=actor;
		info.Status_type=status;
		info.Target_infos=new List<MsgBattleTargetInfo>();
		foreach(string t in targets){
			MsgBattleTargetInfo target=new MsgBattleTargetInfo();
			target.Hero_id=t;
			target.Hp_remains=HP;
			target.Group_id=1;
			info.Target_infos.Add(target);
		}
		return info;
	}

	/// <summary>
	/// The targets are copied into a new list.
	/// </summary>
	private MsgBattleSkillInfo CreateSkill(MsgBattleSkillActorInfo actor, params MsgBattleTargetInfo[] targets){
		MsgBattleSkillInfo res=new MsgBattleSkillInfo();
		res.Actor_info=actor;
		res.Target_infos=new List<MsgBattleTargetInfo>();
		res.Target_infos.AddRange(targets);
		return res;
	}

	/// <summary>
	/// Skill_name repeats skillId, and the statuses are a snapshot taken at this point of the turn.
	/// </summary>
	private MsgBattleSkillActorInfo CreateSkillActor(string hero, string skillId, MsgBattleBonusInfo bonus){
		return new MsgBattleSkillActorInfo(){Hero_id=hero, Skill_id=skillId, Skill_name=skillId, Bonus_info=bonus, Status_infos=GetStatus(hero)};
	}

	/// <summary>
	/// Returns Clone() of each stored status instead of the stored objects that CreateTurn keeps
	/// changing; an empty slot gives an empty list.
	/// </summary>
	private List<MsgBattleStatusInfo> GetStatus(string hero){
		List<MsgBattleStatusInfo> res=new List<MsgBattleStatusInfo>();
		List<MsgBattleStatusInfo> list=statusMap.GetSlot(hero);
		if(list.IsNotEmpty()){
			foreach(MsgBattleStatusInfo s in list)
				res.Add(s.Clone() as MsgBattleStatusInfo);
		}
		return res;
	}

	/// <summary>
	/// One target per hero id, all sharing the same effect type, hp, shield and bonus objects.
	/// </summary>
	private MsgBattleTargetInfo[] CreateTargets(string[] hero, MsgBattleEffectTypeInfo effectType, long hpLeft, int shieldLeft, MsgBattleBonusInfo bonus){
		List<MsgBattleTargetInfo> list=new List<MsgBattleTargetInfo>();
		foreach(string h in hero){
			list.Add(CreateTarget(h, effectType, hpLeft, shieldLeft, bonus));
		}
		return list.ToArray();
	}

	private MsgBattleTargetInfo CreateTarget(string hero, MsgBattleEffectTypeInfo effectType, long hpLeft, int shieldLeft, MsgBattleBonusInfo bonus){
		return new MsgBattleTargetInfo(){ Hero_id=hero, Type_info=effectType, Bonus_info=bonus, Status_infos=GetStatus(hero), Hp_remains=hpLeft, Shield_remains=shieldLeft, Group_id=1};
	}

	private MsgBattleEffectTypeInfo CreateEffectType(string type, int value){
		return new MsgBattleEffectTypeInfo(){Type=type, Value=value};
	}

	private MsgBattleBonusInfo CreateBonus(string type, int value){
		return new MsgBattleBonusInfo(){Type=type, Value=value};
	}

	/// <summary>
	/// New statuses start as "NEW"; later turns of the same hero move them to "REMAINS" or
	/// "DELETED".
	/// </summary>
	private MsgBattleStatusInfo CreateStatus(string statusType, int turn){
		return new MsgBattleStatusInfo(){Status_type=statusType, Turn=turn, Condition="NEW"};
	}

	/// <summary>
	/// Updates the acting hero's statuses, then adds skill, normal attack and counterattack infos
	/// in that order for whichever flags are set, then sets the turn actor.
	/// </summary>
	private MsgBattleTurnInfo CreateTurn(BattleTurnRow t){
		List<MsgBattleStatusInfo> statuses=statusMap.GetSlot(t.srcHero);
		// Drops statuses marked DELETED on the hero's previous turn, so a status is reported as
		// DELETED for one turn before it vanishes.
		for(int i=statuses.Count-1; i>=0; i--){
			if(statuses[i].Condition=="DELETED")
				statuses.RemoveAt(i);
		}

		// Set when the hero already holds srcStatus. Trace for one hero: row 1 with STUN adds STUN
		// as NEW, row 2 with STUN turns it REMAINS, row 3 with no status marks it DELETED, and row
		// 4 removes it.
		bool newStatus=false;
		foreach(MsgBattleStatusInfo s in statuses){
			if(StringEx.IsNotEmpty(t.srcStatus) && s.Status_type==t.srcStatus){
				if(s.Condition=="NEW")
					s.Condition="REMAINS";
				else if(s.Condition=="DELETED")
					s.Condition="NEW";
				newStatus=true;
			}else{
				s.Condition="DELETED";
			}
		}
		if(!newStatus && StringEx.IsNotEmpty(t.srcStatus))
			statusMap.Add(t.srcHero, CreateStatus(t.srcStatus, 1));

		// Every target gets the row's hp, including the source hero when it is hit by a
		// counterattack; shield is always 0.
		long hpLeft=t.hp;
		int sheildLeft=0;
		// DAMAGE or DAMAGE_ATTR_UP, with value 100 at even odds, is drawn once and shared by every
		// info of this turn.
		MsgBattleEffectTypeInfo effectType=CreateEffectType(UnityEngine.Random.value>.5? "DAMAGE" : "DAMAGE_ATTR_UP", 100);
		MsgBattleTurnInfo turn =new MsgBattleTurnInfo();
		// Example: "h1, h2" splits into h1 and h2; an empty cell makes the hero target itself.
		string[] target=StringEx.IsEmpty(t.targetHero)? new string[]{t.srcHero} : t.targetHero.Split(new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries);
		turn.Skill_infos=new List<MsgBattleSkillInfo>();
		if(t.skill){
			MsgBattleSkillActorInfo skillActor=CreateSkillActor(t.srcHero, "SKILL", null);
			turn.Skill_infos.Add(CreateSkill(skillActor, CreateTargets(target, effectType, hpLeft, sheildLeft, CreateBonus(t.bonus))));
		}
		if(t.attack){
			MsgBattleSkillActorInfo attackActor=CreateSkillActor(t.srcHero, "NORMAL_ATTACK", null);
			turn.Skill_infos.Add(CreateSkill(attackActor, CreateTargets(target, effectType, hpLeft, sheildLeft, CreateBonus(t.bonus))));
		}

		// The first listed target strikes back at the source hero with a normal attack and no
		// bonus.
		if(t.counterAttack){
			MsgBattleSkillActorInfo attackActor=CreateSkillActor(target[0], "NORMAL_ATTACK", null);
			turn.Skill_infos.Add(CreateSkill(attackActor, CreateTargets(new string[]{t.srcHero}, effectType, hpLeft, sheildLeft, null)));
		}

		MsgBattleTraitInfo trait=CreateBattleTrait();
		turn.Actor_info=CreateTurnActor(t.srcHero, trait);
		return turn;
	}

	/// <summary>
	/// An empty cell gives no bonus; any other text becomes a bonus of that type with value 100.
	/// </summary>
	private MsgBattleBonusInfo CreateBonus(string bonusType){
		if(StringEx.IsEmpty(bonusType))
			return null;
		return new MsgBattleBonusInfo(){Type=bonusType, Value=100};
	}

	private MsgBattleTurnActorInfo CreateTurnActor(string hero, MsgBattleTraitInfo trait){
		return new MsgBattleTurnActorInfo(){ Hero_id=hero, Status_infos=GetStatus(hero), Trait_info=trait };
	}

	/// <summary>
	/// Mana is 0–49 and max is 50–99, so mana is always below its max.
	/// </summary>
	MsgBattleTraitInfo CreateBattleTrait(){
		return new MsgBattleTraitInfo(){ Id="trait", Mana=UnityEngine.Random.Range(0, 50), Mana_max=UnityEngine.Random.Range(50, 100) };
	}

	/// <summary>
	/// lordId doubles as lord and legion name; the other values are fixed, with full HP.
	/// </summary>
	private MsgBattlePartyInfo CreateParty(List<MsgHero> list, string lordId){
		return new MsgBattlePartyInfo(){Lord_id=lordId, Lord_name=lordId, Legion_name=lordId, Lord_level=1, Unit_count_before=100,
			Unit_count_after=100, Unit_count_max=100, Medal_acquired=0, Fame_acquired=0, Hero_infos=CreatePartyHeroes(list),
			Hp_before=HP, Hp_after=HP, Hp_max=HP};
	}

	/// <summary>
	/// Hero_before is the loaded hero and Hero_after its Clone, so SetWinnerParty writes hp only
	/// through Hero_after. Slot_id is the list index, and mana is rolled as in CreateBattleTrait.
	/// </summary>
	private List<MsgBattleHeroInfo> CreatePartyHeroes(List<MsgHero> list){
		List<MsgBattleHeroInfo> res=new List<MsgBattleHeroInfo>();
		for(int i=0; i<list.Count; i++){
			MsgBattleHeroInfo heroInfo=new MsgBattleHeroInfo();
			heroInfo.Hero_before=list[i];
			heroInfo.Hero_after=list[i].Clone() as MsgHero;
			heroInfo.Slot_id=i;
			heroInfo.Total_damage=0;
			heroInfo.Trait_info=new MsgBattleTraitInfo();
			heroInfo.Trait_info.Mana=UnityEngine.Random.Range(0, 50);
			heroInfo.Trait_info.Mana_max=UnityEngine.Random.Range(50, 100);
			heroInfo.Trait_info.Id="trait";
			res.Add(heroInfo);
		}
		return res;
	}
}
