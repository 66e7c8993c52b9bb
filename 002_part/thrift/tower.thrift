// Tower messages: towers, their floors, the tower battle and tickets.

struct MsgTower {
  1: string id
  2: string name
  3: MsgTowerFloor floor_now
  4: i32 floor_max
  5: i32 tower_clear_count
  6: i32 reset_count_remains
  7: i32 resets_in
  8: i32 ticket_remains
  9: i32 ticket_resets_in
  10: i32 ticket_buy_remains
  11: i32 ticket_buy_rune
  12: string talk_id
}

struct MsgTowerBattleRequest {
  1: string tower_id
  2: list<string> hero_ids
  3: list<i32> slot_ids
}

struct MsgTowerBattleResponse {
  1: string battle_id
  2: MsgBattleReport report
  3: MsgLord lord_simple
}

struct MsgTowerBattledoneRequest {
  1: string tower_id
}

struct MsgTowerBattledoneResponse {
  1: string report_id
  2: MsgBattleReport report
  3: MsgTower tower
  4: list<MsgRewardGain> gain_rewards
  5: MsgLord lord_simple
}

struct MsgTowerBuyticketRequest {
  1: string tower_id
}

struct MsgTowerBuyticketResponse {
  1: MsgTower tower
  2: MsgLord lord_simple
}

struct MsgTowerFloor {
  1: string id
  2: string name
  3: i32 need_gold
  4: i32 need_food
  5: i32 need_morale
  6: list<string> card_ids
  7: list<MsgReward> rewards
  8: list<MsgHero> heroes
}

struct MsgTowerFloorindexRequest {
  1: string tower_id
  2: list<string> tower_floors
}

struct MsgTowerFloorindexResponse {
  1: list<MsgTowerFloor> tower_floors
}

struct MsgTowerIndexRequest {
}

struct MsgTowerIndexResponse {
  1: list<MsgTower> towers
}

struct MsgTowerResetRequest {
  1: string tower_id
}

struct MsgTowerResetResponse {
  1: list<MsgTower> towers
}
