// Server stand-in: the quests. The lord holds a general quest and a daily quest, each done and paid in
// gold; quest/complete takes the quest, gives its reward and puts the next quest of its kind in its place.
// The main quest that the login and the alert hand the tutorial: none to start (the lord is past the
// first tutorial), a test may give one; they hand the mission quest at hand too (Account.Missions.cs).
// A won boss fight (land/bossdone) clears the main quest at hand, pays it and hands the next one. The
// tutorial's unlocks (trigger/unlockbutton) join the lord's unlocked buttons. The achievements: a gold
// reward for each of the first bounty (villains) levels, which the setting lists.
using System;
using System.Collections.Generic;
using System.Linq;
using Thrift.Protocol;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public List<MsgQuest> Quests { get { return (List<MsgQuest>)state["Quests"]; } }
		public List<MsgQuest> DailyQuests { get { return (List<MsgQuest>)state["Daily_fixed_quests"]; } }
		int questsMade;
		public MsgQuest MainQuest;

		void QuestState()
		{
			state["Daily_fixed_quests"] = new List<MsgQuest>();
			state["Events"] = new List<MsgQuest>();
			state["Daily_colosseum_fixed_quests"] = new List<MsgQuest>();
			Quests.Add(Quest("Q", "BUILDING_DEVELOP"));
			DailyQuests.Add(Quest("D", "EXPLORE"));
			changes["auth/alert"] = (q, r) =>
			{
				((MsgAuthAlertResponse)r).Main_quest = MainQuest;
				((MsgAuthAlertResponse)r).Mission_quest_simple = MissionQuestSimple;
			};
			var setting = (MsgSetting)state["Setting"];
			setting.Villains_level_max = 10;
			setting.Villains_level_reward = Enumerable.Range(1, 5).Select(level => new MsgVillainsLevelReward { Level = level, Fame_max = 100 * level, Rewards = new List<MsgReward> { Gold(1000 * level) } }).ToList();
			// A won boss fight clears the main quest at hand: its reward is paid and the next one takes its place.
			Action<TBase, TBase> bossDone = changes["land/bossdone"];
			changes["land/bossdone"] = (q, r) => { bossDone(q, r); ClearMainQuest((MsgLandBossdoneResponse)r); };
			changes["trigger/unlockbutton"] = (q, r) => Lord.Unlocked_buttons.AddRange(((MsgTriggerUnlockbuttonRequest)q).Button_ids.Except(Lord.Unlocked_buttons).ToList());
			changes["quest/complete"] = (q, r) => CompleteQuest(((MsgQuestCompleteRequest)q).Quest_id, (MsgQuestCompleteResponse)r);
		}

		public MsgQuest Quest(string kind, string type)
		{
			var quest = new MsgQuest();
			quest.Quest_id = kind + (++questsMade);
			quest.Quest_type = type;
			quest.Title = quest.Desc = quest.Quest_id;
			quest.Acquired_val = 1;
			quest.Dest_val_str = "1";
			quest.Is_completed = true;
			quest.Reward = new MsgReward();
			quest.Reward.Id = quest.Reward.Type_reward = quest.Reward.Name = "GOLD";
			quest.Reward.Value = 100;
			return quest;
		}

		void ClearMainQuest(MsgLandBossdoneResponse response)
		{
			if (MainQuest == null)
			{
				return;
			}
			Lord.Gold = Math.Min(Lord.Gold_max, Lord.Gold + MainQuest.Reward.Value);
			response.Cleared_main_quest = MainQuest;
			MainQuest = Quest("MAIN", MainQuest.Quest_type);
			MainQuest.Quest_id = "MAIN" + (int.Parse(response.Cleared_main_quest.Quest_id.Substring(4)) + 1);
			response.Main_quest = MainQuest;
		}

		void CompleteQuest(string id, MsgQuestCompleteResponse response)
		{
			List<MsgQuest> list = new[] { Quests, DailyQuests }.FirstOrDefault(l => l.Any(q => q.Quest_id == id));
			MsgQuest quest = list?.Single(q => q.Quest_id == id);
			if (quest == null || !quest.Is_completed)
			{
				throw new GameError("EC_QUEST_NOT_COMPLETED", "No completed quest " + id);
			}
			Lord.Gold = Math.Min(Lord.Gold_max, Lord.Gold + quest.Reward.Value);
			list[list.IndexOf(quest)] = Quest(id.Substring(0, 1), quest.Quest_type);
			response.Quests = list;
		}
	}
}
