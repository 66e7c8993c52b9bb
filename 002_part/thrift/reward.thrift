# Message classes of the reward area, fields as the callers use them.

struct MsgEventReward {
  1: string id
  2: bool is_premium
  3: MsgReward reward
}

struct MsgReward {
  1: string desc
  2: string grade
  3: string id
  4: bool is_unique
  5: i32 level
  6: string name
  7: string title
  8: string type_reward
  9: i32 value
}

struct MsgRewardGain {
  1: i32 amount
  2: MsgEquip equip
  3: MsgGem gem
  4: MsgItem item
  5: string name
  6: MsgPickResult pick_result
  7: string reward_id
  8: string type_reward
  9: i32 value
}

struct MsgRewardPlan {
  1: string league_type
  2: i32 rank_max
  3: i32 rank_min
  4: i32 rank_top
  5: list<MsgReward> rewards
}
