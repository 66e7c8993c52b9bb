// Ranking messages: lords, legions and the world boss.

struct MsgRankingDungeonRequest {
}

struct MsgRankingDungeonResponse {
}

struct MsgRankingLegionRequest {
  1: i32 rank
  2: i32 page_size
}

struct MsgRankingLegionResponse {
  1: list<MsgLegion> legions
}

struct MsgRankingLordRequest {
  1: i32 rank
  2: i32 league_id
  3: i32 page_size
}

struct MsgRankingLordResponse {
  1: list<MsgLegionMember> members
  2: i32 league_offset
}

struct MsgRankingWorldbossRequest {
  1: i32 rank
  2: i32 page_size
  3: string type_ranking
}

struct MsgRankingWorldbossResponse {
  1: list<MsgWorldBossRanker> rankers
}

struct MsgRankingWorldbosslegionRequest {
  1: string type_ranking
}

struct MsgRankingWorldbosslegionResponse {
  1: list<MsgWorldBossRanker> rankers
}
