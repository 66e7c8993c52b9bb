# Message classes of the auth area, fields as the callers use them.

struct MsgAdsTapjoyRequest {
}

struct MsgAdsTapjoyResponse {
}

struct MsgAdsUnityRequest {
}

struct MsgAdsUnityResponse {
}

struct MsgAuthAccountinfodpRequest {
  1: string dp_user_id
}

struct MsgAuthAccountinfodpResponse {
  1: string name
}

struct MsgAuthBannerpreventRequest {
}

struct MsgAuthCgpRequest {
}

struct MsgAuthCgpResponse {
}

struct MsgAuthChangedescResponse {
  1: MsgLord lord
}

struct MsgAuthCityResponse {
}

struct MsgAuthNoticeResponse {
  1: list<MsgNotice> notices
}

struct MsgAuthPushsettingRequest {
  1: string type_setting
  2: bool value
}

struct MsgAuthRecommenderRequest {
  1: string lord_name
}

struct MsgAuthRecommenderResponse {
  1: MsgLord lord
}

struct MsgAuthRecommendrewardinfoResponse {
}

struct MsgAuthRecommendrewardreceiveRequest {
}

struct MsgEventSwitch {
  1: bool enable_guild_skill
  2: bool enable_menu_cafe
  3: bool enable_invite_event
}

struct MsgLoading {
  1: list<MsgHeroData> hero_datas
}

struct MsgLord {
  1: i32 action_point
  2: i32 action_point_max
  3: i32 action_point_recovers_in
  4: MsgAlert alert
  5: i32 arena_win_count
  6: list<MsgBooster> boosters
  7: bool can_disarm_with_lp
  8: string card_id
  9: string desc
  10: i32 equip_count
  11: i32 equip_count_max
  12: i32 fame
  13: i32 fame_max
  14: string family_name
  15: i32 food
  16: i32 food_max
  17: i32 gold
  18: i32 gold_max
  19: bool has_recommender
  20: string head_hero_id
  21: i32 hero_rented_count
  22: i32 heroes_count_max
  23: string id
  24: bool is_leader
  25: bool is_peace_mode
  26: string league
  27: i32 league_rewarded
  28: string legion_id
  29: i32 legion_move_cool
  30: i32 legionz_point
  31: i32 level
  32: i32 medal_coin
  33: i32 medal_pvp
  34: i32 medal_raid
  35: i32 medal_remains
  36: i32 morale
  37: i32 morale_cool
  38: i32 morale_max
  39: string name
  40: i32 next_legion_matching_starts_in
  41: i32 next_ranking_starts_in
  42: i32 next_season_starts_in
  43: i32 next_turn_in
  44: i32 peace_expires_in
  45: i32 prison_cell_base_count
  46: i32 rank
  47: i32 rank_delta
  48: i32 recommend_get_count
  49: i32 rune
  50: i32 season_seq
  51: i64 supply_max
  52: i64 supply_remains
  53: list<MsgTacticBooster> tactics
  54: i32 villains_fame
  55: i32 villains_fame_max
  56: i32 villains_level
  57: string vip_id
  58: i32 vip_point
  59: MsgVipPrices vip_prices
  60: list<string> unlocked_buttons
  61: i32 villains_fame_best
}

struct MsgLordCityResponse {
}

struct MsgLordIndexResponse {
}

struct MsgNotice {
  1: string body
  2: bool is_new
  3: i32 posted_ago
  4: string sender_name
  5: string title
}

struct MsgPlanet {
  1: i32 id
  2: i32 lord_level
  3: string name
  4: string user_id
}

struct MsgPushSetting {
  1: string type_setting
  2: bool value
}

struct MsgUrlSetting {
  1: string cafe_url
  2: string kr_cafe_url
  3: list<MsgNoticeBanner> notice_banners
  4: string facebook_url
}
