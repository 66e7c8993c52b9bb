# Thrift messages of the land: fields, areas, spawns, dungeons, ships, rescues, the tramp shop and wormholes.
# Fields are the ones the client code reads or writes; generate with
#   ../shared/thriftgen 002_part/thrift/land.thrift 002_part/src

struct MsgAreaEvent {
  1: i32 expires_in
  2: i32 ticket
}

struct MsgAreaSimple {
  1: string area_id
  2: string desc
  3: MsgAreaEvent event_info
  4: bool is_locked
  5: i32 max_clear_stars
  6: string mode
  7: string name
  8: i32 round
  9: i32 stage
  10: i32 total_clear_stars
}

struct MsgDevan {
  1: i32 expires_in
  2: list<MsgHero> heroes
  3: i32 hp
  4: i32 hp_max
  5: i32 level
  6: i32 life_time
  7: string name
  8: string battle_id
}

struct MsgDevanElite {
  1: string card_id
  2: i32 expires_in
  3: list<MsgHero> heroes
  4: list<MsgRaidHistory> histories
  5: i32 hp
  6: i32 hp_max
  7: i32 level
  8: i32 life_time
  9: i32 mylegion_damage_pct
  10: string name
  11: list<MsgRaidRanker> rankers
}

struct MsgDevanEliteSimple {
  1: string card_id
  2: list<MsgRaidRanker> rankers
  3: string status_raid
}

struct MsgDungeon {
  1: MsgDevan boss
  2: MsgDevan devan_invader
  3: string dungeon_id
  4: string status_dungeon
}

struct MsgEpisode {
  1: list<MsgChapter> chapters
  2: string id
  3: string save_data
}

struct MsgField {
  1: MsgBlackHole black_hole
  2: MsgHero boss_hero
  3: string clear_mission
  4: i32 clear_reward_amount
  5: i32 clear_stars
  6: MsgDevan devan_invader
  7: MsgDevan field_boss
  8: string field_id
  9: string field_mode
  10: bool is_locked
  11: i32 might_calc
  12: string name
  13: i32 original_spawn_count
  14: i32 pioneer_point
  15: i32 pioneer_point_max
  16: list<MsgReward> random_rewards
  17: i32 random_seed
  18: MsgRandomShip random_ship
  19: i32 recommended_might
  20: i32 refresh_cost
  21: MsgRescueInfo rescue_request
  22: i32 spawn_count
  23: string super_boss_card_id
  24: bool sweep_available
  25: i32 sweep_need_ap
  26: i32 sweep_need_might
  27: list<MsgReward> sweep_random_rewards
  28: MsgTrampShop tramp_shop
  29: string type_clear_reward
  30: MsgWormHole worm_hole
}

struct MsgLandAreaclearrewardResponse {
  1: i32 last_star_reward
  2: MsgLord lord
  3: list<MsgRewardGain> rewards
}

struct MsgLandBattleinfoRequest {
  1: string battle_id
}

struct MsgLandBattleinfoResponse {
  1: MsgBattleReport report
}

struct MsgLandBattletargetRequest {
  1: string battle_id
  2: bool is_auto_mode
  3: i32 target
}

struct MsgLandBattletargetResponse {
  1: MsgBattleReport report
}

struct MsgLandBlackholeRequest {
  1: bool enter
  2: string field_id
}

struct MsgLandBlackholeResponse {
  1: MsgField field
  2: MsgLord lord
  3: list<MsgSpawn> spawns
}

struct MsgLandBossRequest {
  1: string field_id
  2: list<string> hero_ids
  3: list<i32> slot_ids
}

struct MsgLandBossResponse {
  1: string battle_id
  2: MsgField field
  3: MsgBattleReport report
}

struct MsgLandBossdoneRequest {
  1: string field_id
}

struct MsgLandDungeonskipResponse {
  1: MsgDungeon dungeon
  2: MsgLord lord
  3: list<MsgHero> party_heroes
  4: list<MsgSpawn> spawns
}

struct MsgLandDungeonspawnsRequest {
  1: string dungeon_id
}

struct MsgLandDungeonspawnsResponse {
  1: MsgDungeon dungeon
  2: list<MsgSpawn> spawns
}

struct MsgLandDungeontradelistRequest {
}

struct MsgLandFieldproceedRequest {
  1: string field_id
}

struct MsgLandFieldproceedResponse {
  1: MsgField field
  2: list<MsgSpawn> spawns
}

struct MsgLandInvaderRequest {
  1: string field_id
  2: list<string> hero_ids
  3: list<i32> slot_ids
}

struct MsgLandInvaderResponse {
  1: string battle_id
  2: MsgField field
  3: MsgBattleReport report
}

struct MsgLandInvaderdoneRequest {
  1: string field_id
}

struct MsgLandRefreshResponse {
  1: MsgField field
  2: MsgLord lord_simple
  3: list<MsgSpawn> spawns
}

struct MsgLandRescueacceptRequest {
  1: string field_id
}

struct MsgLandRescueacceptResponse {
  1: MsgField field
  2: list<MsgHero> heroes
  3: MsgLord lord
  4: MsgParty part
  5: list<MsgParty> parties
  6: MsgHero rescue_hero
}

struct MsgLandRescueignoreRequest {
  1: string field_id
}

struct MsgLandRescueignoreResponse {
  1: MsgField field
}

struct MsgLandSetpartyRequest {
  1: string field_id
  2: list<string> hero_ids
  3: string support_lord_id
  4: string supporter_type
}

struct MsgLandShipfightdoneResponse {
  1: MsgField field
  2: MsgLord lord
  3: list<MsgParty> parties
  4: list<MsgHero> party_heroes
  5: MsgPrisonInfo prison_info
  6: string related_quest_id
  7: MsgBattleReport report
  8: string report_id
  9: MsgScene scene
}

struct MsgLandShipfollowRequest {
  1: string field_id
}

struct MsgLandShipfollowResponse {
  1: MsgField field
}

struct MsgLandShipfriendRequest {
}

struct MsgLandShipleaveRequest {
  1: string field_id
}

struct MsgLandShipleaveResponse {
  1: MsgField field
}

struct MsgLandSpawnsRequest {
  1: string field_id
}

struct MsgLandSpawnsResponse {
  1: MsgField field
  2: MsgPrisonInfo prison_info
  3: list<MsgSpawn> spawns
}

struct MsgLandSupporterlistRequest {
  1: string field_id
}

struct MsgLandSupporterlistResponse {
  1: i32 revenge_support_max
  2: list<MsgSupporter> supporters
}

struct MsgLandTrampshopRequest {
  1: string field_id
}

struct MsgLandTrampshopResponse {
  1: MsgField field
}

struct MsgLandWormholeRequest {
  1: string field_id
  2: bool recall
}

struct MsgLandWormholeResponse {
  1: MsgField field
  2: MsgLord lord
  3: list<MsgParty> parties
  4: list<MsgHero> recalled_heroes
  5: MsgReward rescue_reward
  6: list<MsgTask> tasks
}

struct MsgRescueInfo {
  1: string card_id
  2: MsgReward clear_reward
  3: bool is_mission
  4: string quest_id
}

struct MsgSearch {
  1: i32 multiple_tavern_lv
  2: list<MsgSearchOption> search_options
}

struct MsgSearchOption {
  1: string grade_max_advanced
  2: string grade_max_regular
  3: string grade_min_advanced
  4: string grade_min_regular
  5: i32 need_gold
  6: i32 need_time
  7: i32 tavern_lv
}

struct MsgSpawn {
  1: string desc
  2: string gossip
  3: string gossip_premium
  4: i32 grade
  5: string name
  6: i32 need_action_point
  7: i32 position
  8: list<MsgSpawnReward> rewards
  9: string type_location
}

struct MsgSwayItem {
  1: MsgCashItem cash_item
  2: string desc
  3: i32 end_time
  4: list<string> image_urls
  5: string info
  6: bool is_unlimit
  7: string location
  8: MsgPackItem pack_item
  9: i32 rebuyable
  10: string serial
  11: string serial_grp
  12: string title
}

struct MsgTrampShop {
  1: i32 expires_in
  2: list<MsgTrampShopItem> items
  3: list<MsgShopItem> key_items
  4: string name
}

struct MsgTrampShopItem {
  1: MsgCost cost
  2: MsgEquip equip
  3: MsgHero hero
  4: bool is_locked
  5: bool is_sold_out
  6: MsgReward item
  7: string slot_id
}

struct MsgVillainsLevelReward {
  1: i32 fame_max
  2: bool is_premium
  3: i32 level
  4: list<MsgReward> rewards
}
