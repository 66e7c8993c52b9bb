# Message classes of the vip area, fields as the callers use them.

struct MsgVip {
  1: bool achieve_reward_is_premium
  2: list<MsgReward> achieve_rewards
  3: i32 additional_hero_expand
  4: i32 additional_hero_rent
  5: double additional_rune_bonus
  6: i32 building_develop_hero_max
  7: i32 buy_ap_chance
  8: i32 buy_ap_effect
  9: i32 buy_arena_chance
  10: i32 buy_morale_chance
  11: i32 buy_morale_effect
  12: bool can_battle_skip
  13: i32 daily_mission_chance
  14: double daily_quest_reward_bonus
  15: i32 daily_reward_food
  16: i32 daily_reward_gold
  17: i32 daily_reward_random_ticket
  18: i32 free_time
  19: string id
  20: string name
  21: i32 need_point
  22: bool showing_premium_platinum
  23: string time_box_reward_grade
}

struct MsgVipPrices {
  1: MsgVipPurchaseInfo ap
  2: MsgVipPurchaseInfo morale
}

struct MsgVipPurchaseInfo {
  1: i32 effect
  2: i32 price
  3: i32 remain_chance
}

struct MsgVipTimeboxInfo {
  1: string reward_grade
  2: list<MsgVipTimeboxReward> reward_infos
}

struct MsgVipTimeboxReward {
  1: list<MsgReward> rewards
  2: string timebox_step
}
