// The rest: boosters and fevers, deposits and envoy exchanges, black holes and random ships,
// the saloon, investors, emblems, the bag and the experience table.

struct MsgBagUnlock {
  1: string desc
  2: i32 current_count
  3: i32 dest_count
}

struct MsgBlackHole {
  1: string name
  2: i32 round_remains
  3: MsgCost cost
  4: i32 time_limit
  5: i32 expires_in
}

struct MsgBooster {
  1: string type_booster
  2: string name
  3: string desc
  4: i32 item_count
  5: i32 boost_rate
  6: i32 started_ago
  7: i32 expires_in
}

struct MsgDepoboxReceiveallResponse {
  1: list<MsgRewardGain> received_rewards
  2: list<MsgDeposit> depos
  3: list<MsgEquip> equips
  4: MsgLord lord
  5: MsgScene scene
}

struct MsgDeposit {
  1: string depo_id
  2: string title
  3: string desc
  4: MsgReward reward
  5: i32 expires_in
}

struct MsgDismantle {
}

struct MsgEffect {
  1: i32 expires_in
}

struct MsgEmblem {
  1: i32 emblem1_max
  2: i32 emblem2_max
  3: i32 emblem3_max
}

struct MsgExchange {
  1: string id
  2: string title
  3: MsgReward reward
  4: bool can_send
  5: i32 lp_amount
  6: i32 expires_in
}

struct MsgExpTable {
  1: i32 level
  2: i32 need_exp
}

struct MsgExpansionShop {
  1: list<MsgTrampShopItem> items
  2: i32 refresh_at
  3: MsgCost refresh_cost
  4: i32 refresh_remains
}

struct MsgFever {
  1: string name
  2: string desc
  3: string banner_img
  4: i32 started_ago
  5: i32 expires_in
}

struct MsgHeadHero {
  1: string card_id
  2: string grade
  3: i32 villain_grade
  4: i32 level
  5: string name
  6: string nick
  7: bool has_P
  8: bool has_I
  9: bool has_L
}

struct MsgInvestOption {
  1: string option_id
  2: string name
  3: i32 dev_point
  4: i32 gold_cost
}

struct MsgInvestor {
  1: string name
  2: i32 dev
  3: i32 grade_bonus
}

struct MsgQuestionCbtRequest {
}

struct MsgRandomShip {
  1: string name
  2: i32 level
  3: string card_id
  4: string lord_desc
  5: string legion_id
  6: string legion_name
  7: bool is_friend
  8: bool is_mission
  9: i32 send_lp
  10: MsgReward fight_reward
  11: list<MsgHero> heroes
  12: i32 time_limit
  13: i32 expires_in
  14: string battle_id
}

struct MsgSaloonIndexResponse {
  1: string status_saloon
  2: string hero_id
  3: string available_mission_id
  4: list<MsgSaloonMission> missions
  5: i32 cleared_mission_count
  6: i32 mission_count_max
  7: i32 mileage
  8: i32 mileage_max
  9: list<MsgSaloonMileageReward> mileage_rewards
  10: i32 event_start_time
  11: i32 remain_time
  12: i32 next_schedule_remain_time
}

struct MsgSaloonInstantcompleteRequest {
  1: string mission_id
}
