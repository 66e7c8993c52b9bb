// Server stand-in: the council's missions. The saloon offers a list of missions, the first one
// available: saloon/start sends a hero on it (a SALOON task), task/saloonmission ends the task once its
// time is over (at once for runes when quick) and pays the mission's gold and food, saloon/instantcomplete
// pays it at once for its runes; either clears the mission and makes the next one available.
// The mission quests: offered one at a time at the warehouse (READY, for an hour), mission/questaccept starts
// the one at hand (STARTED, for its limit time), the end of a development of its building finishes it
// (task/develop tells the client), mission/questcomplete pays its gold and food and offers the next one,
// mission/questdecline drops it for the next one. No invader quest.
using System;
using System.Collections.Generic;
using System.Linq;
using Thrift.Protocol;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public readonly List<MsgSaloonMission> SaloonMissions = new List<MsgSaloonMission>();
		public int SaloonCleared;
		public int SaloonMileage;
		public int SaloonSeconds = 1;
		const int SALOON_MISSIONS = 3;

		/// <summary>The mission quests still to come; the first is at hand.</summary>
		public readonly List<MsgMissionQuest> MissionQuests = new List<MsgMissionQuest>();
		DateTime missionQuestDue;
		const int MISSION_QUEST_OFFER_SECONDS = 3600;

		void MissionState()
		{
			for (int i = 1; i <= SALOON_MISSIONS; i++)
			{
				var mission = new MsgSaloonMission();
				mission.Id = (100 + i).ToString();
				mission.Title = "SALOON_" + mission.Id;
				mission.Type_stat = "POW";
				mission.Need_time = SaloonSeconds;
				mission.Reward_gold = 100 * i;
				mission.Reward_food = 50 * i;
				mission.Drop_item_id = mission.Drop_item_desc = "";
				mission.Mileage = 10;
				mission.Instant_need_rune = 5;
				SaloonMissions.Add(mission);
			}
			foreach (string id in new[] { "MQ1", "MQ2" })
			{
				var quest = new MsgMissionQuest();
				quest.Title = quest.Desc = id;
				quest.Accept_scene_id = quest.Complete_scene_id = "mq_talk";
				quest.Reward_gold = 200;
				quest.Reward_food = 100;
				quest.Drop_reward = Gold(quest.Reward_gold);
				quest.Limit_time = 3600;
				quest.Mission_quest_simple = new MsgMissionQuestSimple();
				quest.Mission_quest_simple.Quest_id = id;
				quest.Mission_quest_simple.Type_building = "WAREHOUSE";
				MissionQuests.Add(quest);
			}
			OfferMissionQuest();
			changes["mission/questindex"] = (q, r) => ((MsgMissionQuestindexResponse)r).Mission_quest = MissionQuestAtHand();
			changes["mission/questaccept"] = (q, r) => ((MsgMissionQuestacceptResponse)r).Mission_quest = AcceptMissionQuest();
			changes["mission/questdecline"] = (q, r) => ((MsgMissionQuestdeclineResponse)r).Mission_quest = EndMissionQuest("READY");
			changes["mission/questcomplete"] = (q, r) => CompleteMissionQuest((MsgMissionQuestcompleteResponse)r);
			// The login hands the main quest and the mission quest at hand, besides the city's productions.
			Action<TBase, TBase> login = changes["auth/login2"];
			changes["auth/login2"] = (q, r) =>
			{
				login(q, r);
				((MsgAuthLogin2Response)r).Main_quest = MainQuest;
				((MsgAuthLogin2Response)r).Mission_quest_simple = MissionQuestSimple;
			};
			Action<TBase, TBase> developed = changes["task/develop"];
			changes["task/develop"] = (q, r) => { developed(q, r); Developed((MsgTaskDevelopResponse)r); };
			changes["saloon/index"] = (q, r) => SaloonIndex((MsgSaloonIndexResponse)r);
			changes["saloon/start"] = (q, r) => StartSaloon((MsgSaloonStartRequest)q, (MsgSaloonStartResponse)r);
			changes["task/saloonmission"] = (q, r) => EndSaloon((MsgTaskSaloonmissionRequest)q, (MsgTaskSaloonmissionResponse)r);
			changes["saloon/instantcomplete"] = (q, r) => InstantSaloon(((MsgSaloonInstantcompleteRequest)q).Mission_id, (MsgSaloonInstantcompleteResponse)r);
		}

		MsgTask SaloonTask { get { return Tasks.Find(t => t.Type_task == "SALOON"); } }

		void SaloonIndex(MsgSaloonIndexResponse response)
		{
			MsgTask task = SaloonTask;
			response.Status_saloon = task != null ? "STARTED" : SaloonMissions.Count == 0 ? "EMPTY" : "READY";
			response.Hero_id = task != null ? task.Hero_id : "";
			response.Available_mission_id = SaloonMissions.Count > 0 ? SaloonMissions[0].Id : "";
			response.Missions = SaloonMissions;
			response.Cleared_mission_count = SaloonCleared;
			response.Mission_count_max = SALOON_MISSIONS;
			response.Mileage = SaloonMileage;
			response.Mileage_max = 100;
			response.Event_start_time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			response.Remain_time = response.Next_schedule_remain_time = 3600;
		}

		/// <summary>The mission that is available now, as the request names it; none else may be taken.</summary>
		MsgSaloonMission AvailableSaloon(string id)
		{
			if (SaloonMissions.Count == 0 || SaloonMissions[0].Id != id || SaloonTask != null)
			{
				throw new GameError("EC_SALOON", "Mission " + id + " is not available");
			}
			return SaloonMissions[0];
		}

		void StartSaloon(MsgSaloonStartRequest request, MsgSaloonStartResponse response)
		{
			MsgSaloonMission mission = AvailableSaloon(request.Mission_id);
			MsgHero hero = Hero(request.Hero_id);
			if (Tasks.Exists(t => t.Hero_id == hero.Id))
			{
				throw new GameError("EC_TASK_BUSY", "Already at work");
			}
			MsgTask task = StartTask("SALOON", mission.Id, hero, mission.Need_time);
			response.Task = task;
			response.Hero = hero;
		}

		void EndSaloon(MsgTaskSaloonmissionRequest request, MsgTaskSaloonmissionResponse response)
		{
			MsgTask task = Tasks.Find(t => t.Id == request.Task_id && t.Type_task == "SALOON");
			if (task == null)
			{
				throw new GameError("EC_TASK", "No task " + request.Task_id);
			}
			// The client counts the time left in whole seconds, so it may end the task up to a second early.
			if (!request.Is_quick && taskEnds[task.Id] > DateTime.UtcNow.AddSeconds(1))
			{
				throw new GameError("EC_TASK_RUNNING", "The task is not over");
			}
			EndTask(task, request.Is_quick);
			MsgSaloonMission mission = SaloonMissions.Single(m => m.Id == task.Target_id);
			ClearSaloon(mission);
			response.Hero = Hero(task.Hero_id);
			response.Reward_gold = mission.Reward_gold;
			response.Reward_food = mission.Reward_food;
		}

		void InstantSaloon(string id, MsgSaloonInstantcompleteResponse response)
		{
			MsgSaloonMission mission = AvailableSaloon(id);
			if (Lord.Rune < mission.Instant_need_rune)
			{
				throw new GameError("EC_NOT_ENOUGH_RUNE", "Not enough rune");
			}
			Lord.Rune -= mission.Instant_need_rune;
			ClearSaloon(mission);
			response.Reward_gold = mission.Reward_gold;
			response.Reward_food = mission.Reward_food;
			response.Mileage = SaloonMileage;
		}

		/// <summary>Pays the mission's gold, food and mileage and takes it off the list: the next one is available.</summary>
		void ClearSaloon(MsgSaloonMission mission)
		{
			Lord.Gold = Math.Min(Lord.Gold_max, Lord.Gold + mission.Reward_gold);
			Lord.Food = Math.Min(Lord.Food_max, Lord.Food + mission.Reward_food);
			SaloonMileage += mission.Mileage;
			SaloonCleared++;
			SaloonMissions.Remove(mission);
		}
	
		/// <summary>The mission quest at hand, its time left (to accept it, or to finish it) as of now; null when none is offered.</summary>
		public MsgMissionQuest MissionQuestAtHand()
		{
			MsgMissionQuest quest = MissionQuests.FirstOrDefault();
			if (quest != null && quest.Mission_quest_simple.Type_status != "FINISHED")
			{
				quest.Mission_quest_simple.Remain_time = Math.Max(0, (int)Math.Ceiling((missionQuestDue - DateTime.UtcNow).TotalSeconds));
			}
			return quest;
		}

		MsgMissionQuestSimple MissionQuestSimple { get { return MissionQuestAtHand()?.Mission_quest_simple; } }

		void OfferMissionQuest()
		{
			MsgMissionQuest quest = MissionQuests.FirstOrDefault();
			if (quest != null)
			{
				quest.Mission_quest_simple.Type_status = "READY";
				quest.Mission_quest_simple.Total_time = MISSION_QUEST_OFFER_SECONDS;
				missionQuestDue = DateTime.UtcNow.AddSeconds(MISSION_QUEST_OFFER_SECONDS);
			}
		}

		/// <summary>The mission quest at hand, which must be in that status.</summary>
		MsgMissionQuest MissionQuestIn(string status)
		{
			MsgMissionQuest quest = MissionQuestAtHand();
			if (quest == null || quest.Mission_quest_simple.Type_status != status)
			{
				throw new GameError("EC_MISSION_QUEST", "No mission quest " + status);
			}
			return quest;
		}

		MsgMissionQuest AcceptMissionQuest()
		{
			MsgMissionQuest quest = MissionQuestIn("READY");
			quest.Mission_quest_simple.Type_status = "STARTED";
			quest.Mission_quest_simple.Total_time = quest.Limit_time;
			missionQuestDue = DateTime.UtcNow.AddSeconds(quest.Limit_time);
			return MissionQuestAtHand();
		}

		/// <summary>Takes off the mission quest at hand (in that status) and offers the next one, which it gives.</summary>
		MsgMissionQuest EndMissionQuest(string status)
		{
			MissionQuests.Remove(MissionQuestIn(status));
			OfferMissionQuest();
			return MissionQuestAtHand();
		}

		void CompleteMissionQuest(MsgMissionQuestcompleteResponse response)
		{
			MsgMissionQuest quest = MissionQuestIn("FINISHED");
			Lord.Gold = Math.Min(Lord.Gold_max, Lord.Gold + quest.Reward_gold);
			Lord.Food = Math.Min(Lord.Food_max, Lord.Food + quest.Reward_food);
			response.Reward_gold = quest.Reward_gold;
			response.Reward_food = quest.Reward_food;
			response.Mission_quest = EndMissionQuest("FINISHED");
		}

		/// <summary>A development that ends finishes the started mission quest of its building; the answer tells the quest at hand.</summary>
		void Developed(MsgTaskDevelopResponse response)
		{
			MsgMissionQuestSimple simple = MissionQuestSimple;
			if (simple != null && simple.Type_status == "STARTED" && simple.Type_building == response.Building.Type_building)
			{
				// A finished quest has no time left to tell: the client reads a sent one as a time that is over.
				simple.Type_status = "FINISHED";
				simple.__isset.remain_time = false;
			}
			response.Mission_quest_simple = MissionQuestSimple;
		}
	}
}
