# Thrift messages of the conquest: areas, parties, attacks, rankings and reports.
# Fields are the ones the client code reads or writes; generate with
#   ../shared/thriftgen 002_part/thrift/conquest.thrift 002_part/src

struct MsgCity {
  1: i32 base_farm
  2: i32 base_fishing
  3: i32 base_goldmine
  4: i32 base_market
  5: i32 base_ranch
  6: i32 food_level_bonus
  7: i32 gold_level_bonus
  8: i32 hero_food
  9: i32 hero_gold
  10: i32 legion_skill_food
  11: i32 legion_skill_gold
}

struct MsgConquestArea {
  1: list<MsgConquestFort> forts
}

struct MsgConquestAttackRequest {
}

struct MsgConquestOffenseResponse {
  1: list<MsgConquestArea> areas
  2: map<string,list<MsgFort>> carrier
  3: MsgConquest conquest
  4: MsgConquest conquest_other
  5: list<MsgLegion> legions
  6: map<string,list<MsgFort>> outpost
}

struct MsgConquestParty {
  1: list<MsgHero> heroes
}

struct MsgConquestRankingRequest {
  1: string link_id
}

struct MsgConquestRankingResponse {
  1: list<MsgColosseumRanker> rankers
}

struct MsgConquestReport {
  1: i32 defense_point
  2: i32 offense_point
  3: list<MsgBattleReport> reports
}

struct MsgFort {
  1: string id
  2: string type_fort
}
