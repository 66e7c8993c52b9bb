# Thrift messages of the portal: spots, attacks, negotiation, trade and treasure.
# Fields are the ones the client code reads or writes; generate with
#   ../shared/thriftgen 002_part/thrift/portal.thrift 002_part/src

struct MsgNegoOption {
  1: string id
  2: i32 value
}

struct MsgNegoTalk {
  1: string card_id
  2: i32 level
  3: string lord_id
  4: string name
  5: string text
}

struct MsgPortal {
  1: list<MsgPortalEffect> effects
  2: i32 lose_count
  3: i32 win_count
}

struct MsgPortalAttackRequest {
  1: list<string> hero_ids
  2: list<i32> slot_ids
  3: string spot_id
}

struct MsgPortalAttackResponse {
  1: list<MsgHero> heroes
  2: MsgLord lord_simple
  3: list<string> path
  4: MsgPortal portal
  5: MsgBattleReport report
  6: string report_id
  7: MsgScene scene
  8: MsgPortalSpot spot
}

struct MsgPortalEffect {
  1: MsgEffect effect
  2: i32 value
}

struct MsgPortalNegoinfoResponse {
  1: i32 amount
  2: bool is_end
  3: list<MsgNegoOption> options
  4: list<MsgNegoTalk> talks
}

struct MsgPortalNegotiateRequest {
  1: string option_id
  2: string spot_id
}

struct MsgPortalNegotiateResponse {
  1: i32 amount
  2: bool is_end
  3: bool is_success
  4: MsgLord lord
  5: MsgPortalSpot spot
  6: list<MsgNegoTalk> talks
}

struct MsgPortalRetreatRequest {
  1: string spot_id
}

struct MsgPortalRetreatResponse {
  1: list<MsgHero> heroes
  2: MsgPortalSpot spot
}

struct MsgPortalScoutRequest {
  1: string spot_id
}

struct MsgPortalScoutResponse {
  1: list<MsgHero> heroes
  2: list<i32> slot_ids
  3: MsgPortalSpot spot
}

struct MsgPortalSpot {
  1: bool can_harvest
  2: string conqueror
  3: i32 conqueror_level
  4: i32 conquested_at
  5: string desc
  6: string effect
  7: i32 food
  8: i32 gold
  9: string id
  10: bool is_defeated
  11: bool is_deployed
  12: bool is_empty_neutral
  13: bool is_friendly
  14: bool is_negotiated
  15: bool is_passable
  16: bool is_peace
  17: bool is_productive
  18: bool is_traded
  19: string legion_id
  20: string legion_name
  21: i32 level
  22: string lord_id
  23: i32 medal
  24: string name
  25: i32 need_morale
  26: i32 negotiate_ends_in
  27: string occupied_hero_card_id
  28: i32 peace_ends_in
  29: i32 production_time
  30: i32 trap_level
  31: string type_spot
  32: i32 wall_durability
  33: i32 wall_durability_max
  34: i32 wall_level
}

struct MsgPortalTrade {
  1: string id
  2: bool is_sender
  3: string receiver_spot
}

struct MsgPortalTradeHistory {
  1: bool is_sender
  2: string opposite_id
  3: i32 time
}

struct MsgPortalTradeRequest {
  1: string spot_id
}

struct MsgPortalTradeResponse {
  1: MsgPortalSpot spot
  2: MsgPortalTradeShip trade_ship
}

struct MsgPortalTradeShip {
  1: string legion_id
  2: list<string> path
  3: i32 time_max
  4: i32 time_remains
}

struct MsgPortalTradehistoryResponse {
  1: list<MsgPortalTradeHistory> histories
}

struct MsgPortalTradeinfoRequest {
  1: string spot_id
}

struct MsgPortalTradeinfoResponse {
  1: i32 need_time
  2: list<MsgReward> rewards
}

struct MsgPortalTradereceiveRequest {
  1: string trade_id
}

struct MsgPortalTradereceiveResponse {
  1: MsgLord lord
  2: MsgRewardGain reward
}

struct MsgPortalTreasure {
  1: string id
  2: i32 position
  3: string warfog_id
}

struct MsgPortalTreasureRequest {
  1: list<string> treasure_ids
}

struct MsgPortalTreasureResponse {
  1: MsgLord lord
  2: list<MsgRewardGain> rewards
  3: list<MsgPortalTreasure> treasures
}

struct MsgPortalWarfog {
  1: MsgCost cost
  2: string id
  3: bool is_removable
}

struct MsgPortalWarfogRequest {
  1: string warfog_id
}

struct MsgPortalWarfogResponse {
  1: MsgLord lord
  2: list<MsgPortalSpot> warfog_spots
  3: list<MsgPortalTreasure> warfog_treasures
  4: list<MsgPortalWarfog> warfogs
}
