// Server stand-in: the legion (guild) side of the one account. The lord starts in an automatic
// legion; one user legion that takes members at once stands beside it. Creating, joining and
// leaving move the lord between them; the answers carry the legion the lord is in. A legion that the
// lord makes takes applications from the rival lord and two others; its leader accepts, rejects,
// kicks and appoints vice leaders and a new leader. Each legion has three skills and three seals
// (its stores of gold, food and essence): donations fill the seals, skill ups spend them; an active skill of a level
// used once a day puts a buff on the legion. A lord of
// a low level may enter the newbie legion from the automatic one, for a reward.
using System;
using System.Collections.Generic;
using System.Linq;
using Thrift.Protocol;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		// Every legion, by id, with its members.
		readonly Dictionary<string, MsgLegionSingle> legions = new Dictionary<string, MsgLegionSingle>();
		int legionSeq;
		// The lords who applied to each legion that the lord made, by legion id.
		readonly Dictionary<string, List<MsgLegionMember>> applications = new Dictionary<string, List<MsgLegionMember>>();
		// Each legion's skills, seals and donaters, by legion id.
		readonly Dictionary<string, MsgLegionSkillResponse> skills = new Dictionary<string, MsgLegionSkillResponse>();
		// Each legion's buffs, by legion id.
		readonly Dictionary<string, List<MsgLegionBuff>> buffs = new Dictionary<string, List<MsgLegionBuff>>();

		// The raid's elite and status (BATTLE, REWARD, NONE).
		public MsgDevanElite RaidElite;
		public string RaidStatus;
		public MsgAlert Alert { get { return (MsgAlert)state["Alert"]; } }
		// The lord's won legion battles of the day.
		public int GuildBattleWins;

		public MsgLegionSingle LordLegion { get { return (MsgLegionSingle)state["Legion_single"]; } }

		void Legions()
		{
			MsgLegionSingle auto = NewLegion("Auto", "LEGION_AUTO", false);
			MsgLegionSingle other = NewLegion("Vanguard", "LEGION_USER", true);
			other.Legion.Leader_name = "Other";
			state["Legions"] = new List<MsgLegion> { other.Legion };
			NewLegion("Newcomers", "LEGION_NEWBIE", true);
			Enter(auto, false);
			var emblem = new MsgEmblem();
			emblem.Emblem1_max = 5;
			emblem.Emblem2_max = 1;
			emblem.Emblem3_max = 5;
			((MsgSetting)state["Setting"]).Legion_emblem = emblem;
			state["Can_attend"] = true;
			var setting = (MsgSetting)state["Setting"];
			setting.Newbie_legion_limit_lv = 10;
			setting.Newbie_legion_join_reward = new MsgReward();
			setting.Newbie_legion_join_reward.Id = setting.Newbie_legion_join_reward.Type_reward = setting.Newbie_legion_join_reward.Name = "GOLD";
			setting.Newbie_legion_join_reward.Value = 300;
			changes.Add("legion/create", (q, r) => CreateLegion((MsgLegionCreateRequest)q, (MsgLegionCreateResponse)r));
			changes.Add("legion/apply", (q, r) => ApplyLegion((MsgLegionApplyRequest)q, (MsgLegionApplyResponse)r));
			changes.Add("legion/leave", (q, r) => LeaveLegion((MsgLegionLeaveResponse)r));
			changes.Add("legion/members", (q, r) => ((MsgLegionMembersResponse)r).Members = Legion(((MsgLegionMembersRequest)q).Legion_id).Members);
			changes.Add("legion/notice", (q, r) => LordLegion.Notice = ((MsgLegionNoticeRequest)q).Notice ?? "");
			changes.Add("legion/communitylink", (q, r) => LordLegion.Community_link = ((MsgLegionCommunitylinkRequest)q).Community_link ?? "");
			changes.Add("legion/edit", (q, r) => EditLegion((MsgLegionEditRequest)q));
			changes.Add("legion/applylist", (q, r) => ((MsgLegionApplylistResponse)r).Members = Applications());
			changes.Add("legion/accept", (q, r) => ((MsgLegionAcceptResponse)r).Members = AcceptApplicant(((MsgLegionAcceptRequest)q).Apply_lord_id));
			changes.Add("legion/reject", (q, r) => Applications().Remove(LegionApplicant(((MsgLegionRejectRequest)q).Apply_lord_id)));
			changes.Add("legion/kick", (q, r) => Kick(((MsgLegionKickRequest)q).Kick_lord_id));
			changes.Add("legion/viceleader", (q, r) => ViceLeader((MsgLegionViceleaderRequest)q));
			changes.Add("legion/appointleader", (q, r) => AppointLeader(((MsgLegionAppointleaderRequest)q).Appoint_lord_id));
			changes.Add("legion/attend", (q, r) => Attend((MsgLegionAttendResponse)r));
			changes.Add("legion/skill", (q, r) => SkillsOf((MsgLegionSkillResponse)r));
			changes.Add("legion/donate", (q, r) => Donate((MsgLegionDonateRequest)q, (MsgLegionDonateResponse)r));
			changes.Add("legion/skillup", (q, r) => SkillUp(((MsgLegionSkillupRequest)q).Skill_id, (MsgLegionSkillupResponse)r));
			changes.Add("legion/applynewbie", (q, r) => ApplyNewbie((MsgLegionApplynewbieResponse)r));
			changes.Add("legion/activeskill", (q, r) => UseSkill(((MsgLegionActiveskillRequest)q).Skill_id, (MsgLegionActiveskillResponse)r));
			changes.Add("legion/mylegion", (q, r) => { ((MsgLegionMylegionResponse)r).Legion_buff = Buffs(); ((MsgLegionMylegionResponse)r).Donaters = Skills().Donaters; });
			Raid();
			changes.Add("legion/battlelist", (q, r) => BattleList((MsgLegionBattlelistResponse)r));
			changes.Add("legion/scout", (q, r) => Scout(((MsgLegionScoutRequest)q).Target_id, (MsgLegionScoutResponse)r));
			changes.Add("legion/battle", (q, r) => LegionBattle((MsgLegionBattleRequest)q, (MsgLegionBattleResponse)r));
			changes.Add("legion/search", (q, r) => ((MsgLegionSearchResponse)r).Legions = legions.Values.Select(l => l.Legion)
				.Where(l => l.Type_legion == "LEGION_USER" && l.Name.Contains(((MsgLegionSearchRequest)q).Keyword ?? "")).ToList());
		}

		MsgLegionSingle NewLegion(string name, string type, bool autoJoin)
		{
			var legion = new MsgLegion();
			legion.Id = "legion-" + (++legionSeq);
			legion.Name = name;
			legion.Desc = "";
			legion.Type_legion = type;
			legion.Auto_join = autoJoin;
			legion.Level = 1;
			legion.Member_count_max = 30;
			legion.Leader_name = "";
			legion.Vice_leader_ids = new List<string>();
			var single = new MsgLegionSingle();
			single.Legion = legion;
			single.Members = new List<MsgLegionMember>();
			single.Notice = "";
			single.Community_link = "";
			legions[legion.Id] = single;
			return single;
		}

		MsgLegionSingle Legion(string id)
		{
			MsgLegionSingle legion;
			if (id == null || !legions.TryGetValue(id, out legion))
			{
				throw new GameError("EC_LEGION", "No legion " + id);
			}
			return legion;
		}

		/// <summary>Moves the lord out of the legion it is in into the given one.</summary>
		void Enter(MsgLegionSingle legion, bool leader)
		{
			MsgLegionSingle old;
			if (state.TryGetValue("Legion_single", out object held) && (old = (MsgLegionSingle)held) != null)
			{
				old.Members.RemoveAll(m => m.Id == Lord.Id);
				old.Legion.Member_count = old.Members.Count;
			}
			var member = new MsgLegionMember();
			member.Id = Lord.Id;
			member.Name = Lord.Name;
			member.Level = Lord.Level;
			member.Medal_raid = Lord.Medal_raid;
			member.Legion_id = legion.Legion.Id;
			member.Is_leader = leader;
			legion.Members.Add(member);
			legion.Legion.Member_count = legion.Members.Count;
			if (leader)
			{
				legion.Legion.Leader_name = Lord.Name;
			}
			Lord.Legion_id = legion.Legion.Id;
			Lord.Is_leader = leader;
			state["Legion_single"] = legion;
			state["Legion"] = legion.Legion;
			// The alert names the legion (the client drops its legion caches when it differs); the
			// legion index pairs it with no opponent.
			((MsgAlert)state["Alert"]).Legion_id = legion.Legion.Id;
			((MsgAlert)state["Alert"]).Type_legion = legion.Legion.Type_legion;
			var pair = new MsgLegionPair();
			pair.Legion = legion.Legion;
			pair.Opp_legion = new MsgLegion();
			state["Legion_pair"] = pair;
		}

		void CreateLegion(MsgLegionCreateRequest request, MsgLegionCreateResponse response)
		{
			if (string.IsNullOrEmpty(request.Name) || legions.Values.Any(l => l.Legion.Name == request.Name))
			{
				throw new GameError("EC_LEGION_NAME", "The name is taken or empty");
			}
			int cost = ((MsgSetting)state["Setting"]).Legion_create_cost;
			if (Lord.Gold < cost)
			{
				throw new GameError("EC_GOLD", "Not enough gold");
			}
			Lord.Gold -= cost;
			MsgLegionSingle legion = NewLegion(request.Name, "LEGION_USER", request.Auto_join);
			legion.Legion.Desc = request.Desc ?? "";
			legion.Legion.Emblem1 = request.Emblem1;
			legion.Legion.Emblem2 = request.Emblem2;
			legion.Legion.Emblem3 = request.Emblem3;
			((List<MsgLegion>)state["Legions"]).Add(legion.Legion);
			TakeApplications(legion);
			Enter(legion, true);
			response.Legion_single = legion;
			response.Lord = Lord;
		}

		void EditLegion(MsgLegionEditRequest request)
		{
			MsgLegion legion = LordLegion.Legion;
			if (string.IsNullOrEmpty(request.Name) || legions.Values.Any(l => l.Legion != legion && l.Legion.Name == request.Name))
			{
				throw new GameError("EC_LEGION_NAME", "The name is taken or empty");
			}
			legion.Name = request.Name;
			legion.Desc = request.Desc ?? "";
			legion.Emblem1 = request.Emblem1;
			legion.Emblem2 = request.Emblem2;
			legion.Emblem3 = request.Emblem3;
			legion.Auto_join = request.Auto_join;
		}

		/// <summary>The host's part in the tests: the lord back in the automatic legion.</summary>
		public void EnterAutoLegion()
		{
			Enter(legions.Values.First(l => l.Legion.Type_legion == "LEGION_AUTO"), false);
		}

		/// <summary>The host's part in the tests: the lord leading a new user legion of that name.</summary>
		public MsgLegionSingle LeadNewLegion(string name)
		{
			MsgLegionSingle legion = NewLegion(name, "LEGION_USER", false);
			((List<MsgLegion>)state["Legions"]).Add(legion.Legion);
			TakeApplications(legion);
			Enter(legion, true);
			return legion;
		}

		void TakeApplications(MsgLegionSingle legion)
		{
			MsgLegionMember rival = Arena.Opponent.Opp_lord;
			applications[legion.Legion.Id] = new List<MsgLegionMember> { Member(rival.Id, rival.Name, rival.Level), Member("lord-squire", "Squire", 2), Member("lord-page", "Page", 3) };
		}

		MsgLegionMember Member(string id, string name, int level)
		{
			var member = new MsgLegionMember();
			member.Id = id;
			member.Name = name;
			member.Level = level;
			member.Head_hero = new MsgHeadHero();
			member.Head_hero.Card_id = Heroes[0].Card_id;
			return member;
		}

		List<MsgLegionMember> Applications()
		{
			List<MsgLegionMember> list;
			return applications.TryGetValue(LordLegion.Legion.Id, out list) ? list : new List<MsgLegionMember>();
		}

		MsgLegionMember LegionApplicant(string id)
		{
			return Applications().FirstOrDefault(m => m.Id == id) ?? throw new GameError("EC_LEGION_APPLY", "No application of " + id);
		}

		MsgLegionMember Member(string id)
		{
			return LordLegion.Members.FirstOrDefault(m => m.Id == id) ?? throw new GameError("EC_LEGION_MEMBER", "No member " + id);
		}

		List<MsgLegionMember> AcceptApplicant(string id)
		{
			MsgLegionMember member = LegionApplicant(id);
			Applications().Remove(member);
			member.Legion_id = LordLegion.Legion.Id;
			LordLegion.Members.Add(member);
			LordLegion.Legion.Member_count = LordLegion.Members.Count;
			return LordLegion.Members;
		}

		void Kick(string id)
		{
			MsgLegionMember member = Member(id);
			if (member.Is_leader)
			{
				throw new GameError("EC_LEGION_LEADER", "The leader stays");
			}
			LordLegion.Members.Remove(member);
			LordLegion.Legion.Vice_leader_ids.Remove(id);
			LordLegion.Legion.Member_count = LordLegion.Members.Count;
		}

		void ViceLeader(MsgLegionViceleaderRequest request)
		{
			List<string> vices = LordLegion.Legion.Vice_leader_ids;
			vices.Remove(Member(request.Appoint_lord_id).Id);
			if (request.Is_vice_leader)
			{
				vices.Add(request.Appoint_lord_id);
			}
		}

		/// <summary>The member leads instead of the lord.</summary>
		void AppointLeader(string id)
		{
			MsgLegionMember member = Member(id);
			foreach (MsgLegionMember m in LordLegion.Members)
			{
				m.Is_leader = m == member;
			}
			LordLegion.Legion.Vice_leader_ids.Remove(id);
			LordLegion.Legion.Leader_name = member.Name;
			Lord.Is_leader = false;
		}

		/// <summary>The lord's attendance, once a day: gold for the lord, exp for the legion.</summary>
		void Attend(MsgLegionAttendResponse response)
		{
			if (!(bool)state["Can_attend"])
			{
				throw new GameError("EC_LEGION_ATTEND", "Attended already");
			}
			state["Can_attend"] = false;
			// The next attendance comes with the next day's legion matching.
			((MsgSetting)state["Setting"]).Guild_matching_cycle = 24 * 3600;
			Lord.Next_legion_matching_starts_in = 24 * 3600;
			var gain = new MsgRewardGain();
			gain.Type_reward = gain.Reward_id = gain.Name = "GOLD";
			gain.Amount = gain.Value = 500;
			Lord.Gold = Math.Min(Lord.Gold_max, Lord.Gold + gain.Amount);
			response.Reward = gain;
			response.Add_exp = 10;
			LordLegion.Legion.Exp += response.Add_exp;
		}

		MsgLegionSkillResponse Skills()
		{
			MsgLegionSkillResponse held;
			if (!skills.TryGetValue(LordLegion.Legion.Id, out held))
			{
				held = new MsgLegionSkillResponse();
				var active = new MsgLegionActiveSkill();
				active.Skill = Skill("LEGION_SKILL_1", "A_BUFF");
				active.Daily_max = active.Daily_remains = 1;
				held.Active_skills = new List<MsgLegionActiveSkill> { active };
				held.Passive_skills = new List<MsgLegionSkill> { Skill("LEGION_SKILL_2", "P_DEVEL"), Skill("LEGION_SKILL_3", "P_BATTLE") };
				held.Seals = new List<MsgLegionSeal> { Seal("SEAL_GOLD", "GOLD"), Seal("SEAL_FOOD", "FOOD"), Seal("SEAL_ESSENCE_OF_VILLAINS", "ITEM") };
				held.Donaters = new List<MsgSealDonater>();
				skills[LordLegion.Legion.Id] = held;
			}
			return held;
		}

		static MsgLegionSkill Skill(string id, string type)
		{
			var skill = new MsgLegionSkill();
			skill.Id = skill.Name = id;
			skill.Desc = skill.Desc_next = "";
			skill.Type_skill = type;
			skill.Level_max = 5;
			skill.Need_legion_lv = 1;
			skill.Next_costs = new List<MsgCost> { Cost("SEAL_GOLD", 1000) };
			return skill;
		}

		static MsgCost Cost(string id, int count)
		{
			var cost = new MsgCost();
			cost.Cost_id = cost.Cost_name = cost.Type_cost = id;
			cost.Need_count = count;
			return cost;
		}

		static MsgLegionSeal Seal(string id, string type)
		{
			var seal = new MsgLegionSeal();
			seal.Seal_id = seal.Name = id;
			seal.Cost = Cost(type, 1);
			return seal;
		}

		void SkillsOf(MsgLegionSkillResponse response)
		{
			MsgLegionSkillResponse held = Skills();
			response.Active_skills = held.Active_skills;
			response.Passive_skills = held.Passive_skills;
			response.Seals = held.Seals;
			response.Donaters = held.Donaters;
		}

		/// <summary>Gold or food into the legion's seal of that kind, a point a thousand; the lord is listed among the donaters
		/// (also for an amount of 0, which the newbie legion's donate button sends).</summary>
		void Donate(MsgLegionDonateRequest request, MsgLegionDonateResponse response)
		{
			MsgLegionSkillResponse held = Skills();
			MsgLegionSeal seal = held.Seals.FirstOrDefault(x => x.Seal_id == request.Seal_id) ?? throw new GameError("EC_SEAL", "No seal " + request.Seal_id);
			if (seal.Cost.Type_cost == "GOLD" && Lord.Gold >= request.Amount && request.Amount >= 0)
			{
				Lord.Gold -= request.Amount;
			}
			else if (seal.Cost.Type_cost == "FOOD" && Lord.Food >= request.Amount && request.Amount >= 0)
			{
				Lord.Food -= request.Amount;
			}
			else
			{
				throw new GameError("EC_DONATE", "Not enough to donate");
			}
			seal.Count += request.Amount;
			MsgSealDonater donater = held.Donaters.FirstOrDefault(d => d.Lord_id == Lord.Id);
			if (donater == null)
			{
				donater = new MsgSealDonater();
				donater.Lord_id = Lord.Id;
				donater.Lord_name = Lord.Name;
				held.Donaters.Add(donater);
			}
			response.Point_gain = request.Amount / 1000;
			donater.Donate_point += response.Point_gain;
			int rank = 0;
			foreach (MsgSealDonater d in held.Donaters.OrderByDescending(d => d.Donate_point).ToList())
			{
				d.Rank = ++rank;
			}
			response.Seals = held.Seals;
			response.Donaters = held.Donaters;
		}

		/// <summary>A skill's next level, for the seals its costs name.</summary>
		void SkillUp(string id, MsgLegionSkillupResponse response)
		{
			MsgLegionSkillResponse held = Skills();
			MsgLegionSkill skill = held.Active_skills.Select(a => a.Skill).Concat(held.Passive_skills).FirstOrDefault(x => x.Id == id)
				?? throw new GameError("EC_SKILL", "No skill " + id);
			if (skill.Level >= skill.Level_max || skill.Next_costs.Any(c => held.Seals.Single(x => x.Seal_id == c.Cost_id).Count < c.Need_count))
			{
				throw new GameError("EC_SKILL_UP", "Not enough seals or at the top level");
			}
			foreach (MsgCost cost in skill.Next_costs)
			{
				held.Seals.Single(x => x.Seal_id == cost.Cost_id).Count -= cost.Need_count;
				cost.Need_count += 1000;
			}
			skill.Level++;
			held.Active_skills.ForEach(a => a.Is_usable = a.Skill.Level > 0 && a.Daily_remains > 0);
			response.Active_skills = held.Active_skills;
			response.Passive_skills = held.Passive_skills;
			response.Seals = held.Seals;
		}

		List<MsgLegionBuff> Buffs()
		{
			List<MsgLegionBuff> list;
			if (!buffs.TryGetValue(LordLegion.Legion.Id, out list))
			{
				buffs[LordLegion.Legion.Id] = list = new List<MsgLegionBuff>();
			}
			return list;
		}

		/// <summary>An active skill's use of the day: its buff on the legion for an hour.</summary>
		void UseSkill(string id, MsgLegionActiveskillResponse response)
		{
			MsgLegionSkillResponse held = Skills();
			MsgLegionActiveSkill active = held.Active_skills.FirstOrDefault(a => a.Skill.Id == id) ?? throw new GameError("EC_SKILL", "No active skill " + id);
			if (!active.Is_usable)
			{
				throw new GameError("EC_SKILL_USE", "Not usable now");
			}
			active.Daily_remains--;
			active.Is_usable = active.Daily_remains > 0;
			var buff = new MsgLegionBuff();
			buff.Id = id;
			buff.Level = active.Skill.Level;
			buff.Desc = active.Skill.Desc;
			buff.Expires_in = buff.Life_time = 3600;
			Buffs().RemoveAll(b => b.Id == id);
			Buffs().Add(buff);
			response.Active_skill = active;
			response.Legion = LordLegion.Legion;
			response.Legion_buff = Buffs();
			response.Seals = held.Seals;
		}

		/// <summary>An application to a legion that takes members at once joins it; to any other it waits.</summary>
		void ApplyLegion(MsgLegionApplyRequest request, MsgLegionApplyResponse response)
		{
			MsgLegionSingle legion = Legion(request.Legion_id);
			response.Auto_joined = legion.Legion.Auto_join && legion.Legion.Member_count < legion.Legion.Member_count_max;
			if (response.Auto_joined)
			{
				Enter(legion, false);
			}
			response.Lord = Lord;
		}

		/// <summary>From the automatic legion, a lord up to the setting's level enters the newbie legion and takes its reward.</summary>
		void ApplyNewbie(MsgLegionApplynewbieResponse response)
		{
			MsgSetting setting = (MsgSetting)state["Setting"];
			if (LordLegion.Legion.Type_legion != "LEGION_AUTO" || Lord.Level > setting.Newbie_legion_limit_lv)
			{
				throw new GameError("EC_LEGION_NEWBIE", "Only a new lord of the automatic legion");
			}
			Enter(legions.Values.First(l => l.Legion.Type_legion == "LEGION_NEWBIE"), false);
			MsgReward reward = setting.Newbie_legion_join_reward;
			Lord.Gold = Math.Min(Lord.Gold_max, Lord.Gold + reward.Value);
			response.Reward = new MsgRewardGain();
			response.Reward.Type_reward = reward.Type_reward;
			response.Reward.Reward_id = reward.Id;
			response.Reward.Name = reward.Name;
			response.Reward.Amount = response.Reward.Value = reward.Value;
			response.Legion_single = LordLegion;
			response.Lord = Lord;
		}

		/// <summary>The rival lord's legion, the opponent of a user legion in legion battles: the other user legion, the rival among its members.</summary>
		MsgLegionSingle RivalLegion()
		{
			MsgLegionMember rival = Arena.Opponent.Opp_lord;
			MsgLegionSingle legion = legions.Values.First(l => l.Legion.Name == "Vanguard");
			if (!legion.Members.Any(m => m.Id == rival.Id))
			{
				rival.Legion_id = legion.Legion.Id;
				rival.Head_hero = rival.Head_hero ?? Member(rival.Id, rival.Name, rival.Level).Head_hero;
				legion.Members.Add(rival);
				legion.Legion.Member_count = legion.Members.Count;
			}
			return legion;
		}

		/// <summary>A user legion's battle list: the rival's legion and its members as opponents, each won fight counted.</summary>
		void BattleList(MsgLegionBattlelistResponse response)
		{
			if (LordLegion.Legion.Type_legion != "LEGION_USER")
			{
				throw new GameError("EC_LEGION_BATTLE", "Only a user legion battles");
			}
			response.Legion_pair = new MsgLegionPair();
			response.Legion_pair.Legion = LordLegion.Legion;
			response.Legion_pair.Opp_legion = RivalLegion().Legion;
			response.Opponents = RivalLegion().Members.Select(m => new MsgOppLegionMember { Legion_member = m, Type_sentiment = "USAUL", Need_morale = 1, Rewards = new List<MsgReward> { Reward("GOLD", 200), Reward("FOOD", 100) } }).ToList();
			response.Win_count = GuildBattleWins;
			response.Win_count_max = 3;
		}

		/// <summary>The heroes that a rival legion's member fights with: the rival's arena heroes.</summary>
		void Scout(string id, MsgLegionScoutResponse response)
		{
			if (RivalLegion().Members.All(m => m.Id != id))
			{
				throw new GameError("EC_LEGION_MEMBER", "No opponent " + id);
			}
			response.Heroes = Arena.Opponent.Heroes;
			response.Slot_ids = Enumerable.Range(0, response.Heroes.Count).ToList();
			Fill(response, 0, new HashSet<Type> { typeof(MsgLegionScoutResponse) });
		}

		/// <summary>A fight against a member of the rival's legion for its morale: a won report, its gold and food for the lord, one more win.</summary>
		void LegionBattle(MsgLegionBattleRequest request, MsgLegionBattleResponse response)
		{
			var list = new MsgLegionBattlelistResponse();
			BattleList(list);
			MsgOppLegionMember opponent = list.Opponents.FirstOrDefault(o => o.Legion_member.Id == request.Target_lord_id) ?? throw new GameError("EC_LEGION_MEMBER", "No opponent " + request.Target_lord_id);
			if (list.Win_count >= list.Win_count_max || Lord.Morale < opponent.Need_morale)
			{
				throw new GameError("EC_LEGION_BATTLE", "No battle left");
			}
			GuildBattleWins++;
			Lord.Morale -= opponent.Need_morale;
			Lord.Gold = Math.Min(Lord.Gold_max, Lord.Gold + opponent.Rewards[0].Value);
			Lord.Food += opponent.Rewards[1].Value;
			response.Report = Won("GUILD_BATTLE", request.Hero_ids, request.Slot_ids, Arena.Opponent.Heroes);
			response.Report.Rewards = opponent.Rewards;
			response.Lord_simple = Lord;
			response.Report_id = "report-" + (++reportSeq);
		}

		/// <summary>
		/// The raid to start: an elite of one hero in battle, fought with a normal or an all-in tactic;
		/// the alert tells of it.
		/// </summary>
		void Raid()
		{
			var hero = (MsgHero)Heroes[0].Clone();
			hero.Id = "hero-elite-1";
			hero.Name = "Elite";
			hero.Level = 5;
			hero.Hp = hero.Hp_max = 300;
			RaidElite = new MsgDevanElite();
			RaidElite.Card_id = hero.Card_id;
			RaidElite.Name = hero.Name;
			RaidElite.Level = hero.Level;
			RaidElite.Heroes = new List<MsgHero> { hero };
			RaidElite.Hp = RaidElite.Hp_max = (int)hero.Hp_max;
			RaidElite.Expires_in = RaidElite.Life_time = 24 * 3600;
			RaidElite.Histories = new List<MsgRaidHistory>();
			RaidElite.Rankers = new List<MsgRaidRanker>();
			RaidStatus = "BATTLE";
			RaidAlert();
			((MsgSetting)state["Setting"]).Raid_tactics = new List<MsgTactic>
			{
				new MsgTactic { Type_tactic = "NORMAL", Name = "NORMAL", Desc = "", Effect = "", Need_morale = 1 },
				new MsgTactic { Type_tactic = "ALL_IN", Name = "ALL_IN", Desc = "", Effect = "", Need_morale = 3 },
			};
			changes.Add("legion/raidinfo", (q, r) => RaidInfo((MsgLegionRaidinfoResponse)r));
			changes.Add("legion/raid", (q, r) => RaidFight((MsgLegionRaidRequest)q, (MsgLegionRaidResponse)r));
			changes.Add("legion/raidreward", (q, r) => RaidReward((MsgLegionRaidrewardResponse)r));
			changes.Add("report/raidhistory", (q, r) => ((MsgReportRaidhistoryResponse)r).Histories = RaidElite.Histories);
		}

		/// <summary>The alert's raid: in battle, or a reward to take.</summary>
		void RaidAlert()
		{
			var simple = new MsgDevanEliteSimple();
			simple.Card_id = RaidElite.Card_id;
			simple.Status_raid = RaidStatus;
			simple.Rankers = RaidElite.Rankers;
			state["Elite_simple"] = simple;
			Alert.Has_raid = RaidStatus == "BATTLE";
			Alert.Has_raid_reward = RaidStatus == "REWARD";
		}

		void RaidInfo(MsgLegionRaidinfoResponse response)
		{
			response.Status_raid = RaidStatus;
			response.All_out_factor = 50;
			response.Hit_count = RaidElite.Histories.Count(h => h.Name == Lord.Name);
			if (RaidStatus == "BATTLE")
			{
				response.Active_elite = RaidElite;
			}
			else if (RaidStatus == "REWARD")
			{
				response.Reward_elite = RaidElite;
				response.Type_raid_result = "WIN";
				response.Rewards = new List<MsgReward> { Reward("GOLD", 500) };
				response.Rewards[0].Id = response.Rewards[0].Name = response.Rewards[0].Title = "GOLD";
			}
			Fill(response, 0, new HashSet<Type> { typeof(MsgLegionRaidinfoResponse) });
		}

		/// <summary>
		/// A fight against the elite in battle: a won report against its first standing hero, whose hp
		/// the elite loses; the lord's damage is listed in its history and ranking, and the elite down
		/// the raid waits for its reward. The fight gains the lord raid medals, which its report lists.
		/// </summary>
		void RaidFight(MsgLegionRaidRequest request, MsgLegionRaidResponse response)
		{
			MsgTactic tactic = ((MsgSetting)state["Setting"]).Raid_tactics.FirstOrDefault(t => t.Type_tactic == request.Type_tactic);
			if (RaidStatus != "BATTLE" || tactic == null || Lord.Morale < tactic.Need_morale)
			{
				throw new GameError("EC_0049", "No raid to fight");
			}
			Lord.Morale -= tactic.Need_morale;
			List<MsgHero> heroes = (request.Hero_ids ?? new List<string>()).Where(id => !string.IsNullOrEmpty(id)).Select(Hero).ToList();
			MsgHero target = RaidElite.Heroes.First(h => h.Hp > 0);
			var report = new MsgBattleReport();
			report.Type_battle = "RAID";
			report.Type_battle_result = "TURN_OVER";
			report.Type_party_winner = "ATTACK";
			report.Is_finished = true;
			report.Battle_party_attack = BattleParty(Lord.Id, Lord.Name, heroes.Count > 0 ? heroes : new List<MsgHero> { Hero(Lord.Head_hero_id) }, request.Slot_ids, "NORMAL");
			report.Battle_party_defense = BattleParty("", RaidElite.Name, new List<MsgHero> { target }, null, "NORMAL");
			report.Battle_turn_infos = Turns(report.Battle_party_attack, report.Battle_party_defense.Hero_infos[0]);
			report.Turn_max = report.Battle_turn_infos.Count;
			Fill(report, 0, new HashSet<Type> { typeof(MsgBattleReport) });
			report.Battle_party_attack.Medal_acquired = response.Gained_medal = 10;
			Lord.Medal_raid += response.Gained_medal;
			LordLegion.Members.First(m => m.Id == Lord.Id).Medal_raid = Lord.Medal_raid;
			int damage = (int)target.Hp;
			target.Hp = 0;
			RaidElite.Hp = Math.Max(0, RaidElite.Hp - damage);
			var history = new MsgRaidHistory();
			history.Card_id = Hero(Lord.Head_hero_id).Card_id;
			history.Name = Lord.Name;
			history.Level = Lord.Level;
			history.Legion_id = Lord.Legion_id;
			history.Damage = damage;
			history.Morale = tactic.Need_morale;
			history.Type_raid_history = "ATTACK";
			history.Link_id = response.Report_id = "report-" + (++reportSeq);
			RaidElite.Histories.Add(history);
			MsgRaidRanker ranker = RaidElite.Rankers.FirstOrDefault(r => r.Name == Lord.Name);
			if (ranker == null)
			{
				ranker = new MsgRaidRanker { Name = Lord.Name, Level = Lord.Level, Card_id = history.Card_id, Legion_id = Lord.Legion_id };
				RaidElite.Rankers.Add(ranker);
			}
			ranker.Damage += damage;
			RaidElite.Mylegion_damage_pct = 100;
			RaidStatus = RaidElite.Hp > 0 ? "BATTLE" : "REWARD";
			RaidAlert();
			response.Report = report;
			response.Heroes = heroes;
			response.Lord_simple = Lord;
		}

		/// <summary>The won raid's reward: gold for the lord, and no raid after it.</summary>
		void RaidReward(MsgLegionRaidrewardResponse response)
		{
			if (RaidStatus != "REWARD")
			{
				throw new GameError("EC_RAID_REWARD", "No raid reward");
			}
			Lord.Gold = Math.Min(Lord.Gold_max, Lord.Gold + 500);
			RaidStatus = "NONE";
			RaidAlert();
			response.Status_raid = RaidStatus;
			response.Lord = Lord;
		}

		/// <summary>Leaving puts the lord back into an automatic legion.</summary>
		void LeaveLegion(MsgLegionLeaveResponse response)
		{
			if (LordLegion.Legion.Type_legion == "LEGION_AUTO")
			{
				throw new GameError("EC_0226", "Not in a legion");
			}
			MsgLegionSingle auto = legions.Values.First(l => l.Legion.Type_legion == "LEGION_AUTO");
			Enter(auto, false);
			response.Legion_single = auto;
			response.Lord = Lord;
		}
	}
}
