# Message classes of the quest area, fields as the callers use them.

# MsgMissionQuest.cs is made `partial` by hand after generation: thriftgen makes no nested types,
# and the nested enum MsgMissionQuest.STATUS stands in MsgMissionQuest.STATUS.cs beside it.
struct MsgMissionQuest {
  1: string accept_scene_id
  2: string complete_scene_id
  3: string desc
  4: MsgReward drop_reward
  5: i32 limit_time
  6: MsgMissionQuestSimple mission_quest_simple
  7: MsgQuest quest
  8: i32 reward_food
  9: i32 reward_gold
  10: string title
  11: string battle_id
}

struct MsgMissionQuestSimple {
  1: string quest_id
  2: i32 remain_time
  3: string type_building
  4: string type_status
  5: i32 total_time
}

struct MsgMissionQuestacceptResponse {
  1: MsgMissionQuest mission_quest
}

struct MsgMissionQuestbuildinginvaderRequest {
  1: list<string> hero_ids
  2: list<i32> slot_ids
}

struct MsgMissionQuestindexResponse {
  1: list<MsgHero> invader_heroes
  2: list<i32> invader_slot_ids
  3: MsgMissionQuest mission_quest
}

struct MsgMissionStartRequest {
  1: string hero_id
  2: string mission_id
}

struct MsgMissionStartResponse {
  1: MsgHero hero
  2: MsgTask task
}

struct MsgQuest {
  1: i32 acquired_val
  2: i32 created_ago
  3: string desc
  4: string dest_val_str
  5: i32 expires_in
  6: bool is_completed
  7: i32 need_lv
  8: string quest_detail
  9: string quest_id
  10: string quest_param
  11: string quest_type
  12: MsgReward reward
  13: string title
}

struct MsgQuestCompleteRequest {
  1: string quest_id
}

struct MsgQuestCompleteResponse {
  1: list<MsgEquip> equips
  2: MsgLord lord
  3: list<MsgPickResult> pick_results
  4: list<MsgQuest> quests
}

struct MsgQuestConductRequest {
  1: string main_quest_id
  2: string quest_param
}

struct MsgTaskSaloonmissionRequest {
  1: bool is_quick
  2: string task_id
}
