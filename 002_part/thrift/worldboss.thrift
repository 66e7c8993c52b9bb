# Thrift messages of the world boss: parts, rankers and battles.
# Fields are the ones the client code reads or writes; generate with
#   ../shared/thriftgen 002_part/thrift/worldboss.thrift 002_part/src

struct MsgWorldBoss {
  1: i32 all_out_count
  2: i32 all_out_max
  3: string boss_id
  4: i32 expires_in
  5: i32 life_time
  6: string name
  7: list<MsgWorldBossPart> parts
}

struct MsgWorldBossPart {
  1: i32 all_out_factor
  2: list<MsgReward> attack_rewards
  3: list<MsgReward> clear_rewards
  4: list<MsgHero> heroes
  5: string part_id
}

struct MsgWorldBossRanker {
  1: MsgLegionMember legion_member
  2: i32 value
}

struct MsgWorldbossBattleRequest {
  1: string boss_id
  2: list<string> hero_ids
  3: string part_id
  4: list<i32> slot_ids
  5: string type_tactic
}
