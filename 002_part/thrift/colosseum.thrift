// Colosseum, arena and league messages.

struct MsgArena {
  1: i32 attack_count
  2: i32 attack_count_max
  3: i32 can_fight_in
  4: MsgArenaOpponent opponent
}

// The opponent that the arena has picked; its name is not in the callers, which only read
// MsgArena.Opponent.
struct MsgArenaOpponent {
  1: MsgLegionMember opp_lord
  2: i32 arena_win_count
  3: i32 gold
  4: i32 food
  5: i32 need_morale
  6: list<MsgHero> heroes
}

struct MsgArenaRefreshResponse {
  1: MsgArena arena
  2: MsgLord lord
}

struct MsgArenaResetcoolResponse {
  1: MsgArena arena
  2: MsgLord lord
}

struct MsgArenaScoutRequest {
  1: string target_id
}

struct MsgArenaScoutResponse {
  1: string name
  2: string family_name
  3: list<MsgHero> heroes
  4: list<i32> slot_ids
}

struct MsgColosseumIndexResponse {
  1: MsgColosseum colosseum
  2: list<MsgHero> heroes
  3: list<string> fight_hero_ids
  4: list<MsgSocialFriend> social_friends
}

struct MsgColosseumOpp {
  1: string card_id
  2: i32 level
  3: string name
}

struct MsgColosseumOption {
  1: string id
  2: string name
  3: i32 battle_count
  4: MsgReward reward
}

struct MsgColosseumRanker {
  1: MsgLegionMember member
  2: i32 win_count
}

struct MsgColosseumRankingRequest {
  1: i32 rank
  2: i32 page_size
}

struct MsgLeague {
  1: string id
  2: string type_league
  3: string name
  4: bool is_premium
  5: string type_league_rank
  6: i32 need_rank
  7: i32 promote_medal
  8: i32 peace_time
  9: i32 pillage_bonus_pct
  10: MsgReward reward
}
