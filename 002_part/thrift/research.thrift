# Message classes of the research area, fields as the callers use them.

struct MsgResearch {
  1: bool can_research
  2: string desc
  3: string hero_id
  4: bool is_max
  5: i32 level
  6: string name
  7: i32 need_food
  8: i32 need_gold
  9: i32 need_level
  10: i32 need_time
  11: i32 need_vip_level
  12: i32 time
  13: string type_research
  14: string _id
}

struct MsgResearchExecRequest {
  1: string hero_id
  2: string research_id
}

struct MsgResearchExecResponse {
  1: MsgHero hero
  2: MsgLord lord_simple
  3: MsgResearch research
  4: MsgTask task
}

struct MsgResearchIndexRequest {
  1: string type_research
}

struct MsgResearchIndexResponse {
  1: list<MsgResearch> researches
}
