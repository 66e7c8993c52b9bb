// VFC (league battle) messages: defence deck, opponents, ranking.

struct MsgVfcBattleRequest {
  1: string opp_lord_id
  2: list<string> hero_ids
  3: list<i32> slot_ids
  4: list<string> extra_hero_ids
  5: list<i32> extra_slot_ids
  6: list<string> spell_types
}

struct MsgVfcDefenceInfo {
  1: list<MsgHero> heroes
  2: list<i32> slot_ids
  3: list<MsgHero> extra_heroes
  4: list<i32> extra_slot_ids
  5: list<MsgVfcSpellInfo> defence_spells
}

struct MsgVfcHistoryResponse {
}

struct MsgVfcRankingInfo {
  1: string league
  2: i32 rank
  3: i32 score
  4: i32 win_count
  5: i32 lose_count
}

struct MsgVfcRankingRequest {
  1: i32 rank
  2: i32 league_id
  3: i32 page_size
}

struct MsgVfcRankingResponse {
  1: list<MsgLegionMember> members
  2: i32 league_offset
}

struct MsgVfcRefreshResponse {
  1: list<MsgVfcOppInfo> easy_opp_infos
  2: list<MsgVfcOppInfo> normal_opp_infos
  3: list<MsgVfcOppInfo> hard_opp_infos
  4: i32 remain_refresh_count
}

struct MsgVfcRevengedefenceinfoRequest {
  1: string opp_lord_id
}

struct MsgVfcRevengedefenceinfoResponse {
  1: MsgVfcDefenceInfo defence_info
}

struct MsgVfcSetdefenceRequest {
  1: list<string> hero_ids
  2: list<i32> slot_ids
  3: list<string> extra_hero_ids
  4: list<i32> extra_slot_ids
  5: list<string> spell_types
}

struct MsgVfcSetdefenceResponse {
  1: MsgVfcDefenceInfo defence_info
}

struct MsgVfcSetdefencespellRequest {
  1: list<string> spell_types
}

struct MsgVfcSetdefencespellResponse {
  1: list<MsgVfcSpellInfo> defence_spell_infos
}
