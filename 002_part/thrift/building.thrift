# Message classes of the building area, fields as the callers use them.

struct MsgBuilding {
  1: string desc_develop
  2: string desc_next
  3: string desc_present
  4: i32 dp
  5: i32 dp_for_next
  6: i32 dp_pct
  7: i32 durability
  8: i32 durability_max
  9: bool is_max
  10: i32 level
  11: string name
  12: i32 need_food
  13: i32 need_gold
  14: i32 need_level
  15: i32 need_time
  16: string need_type
  17: MsgCost repair_cost
  18: string type_building
}

struct MsgBuildingDevelopRequest {
  1: string hero_id
  2: string type
}

struct MsgBuildingDevelopResponse {
  1: MsgBuilding building
  2: MsgHero hero
  3: MsgLord lord_simple
  4: MsgTask task
}

struct MsgBuildingHarvestRequest {
  1: string type_building
}

struct MsgBuildingHarvestResponse {
  1: i32 amount
  2: MsgLord lord
  3: MsgProduction production
}

struct MsgBuildingInfoRequest {
  1: list<string> type_buildings
}

struct MsgBuildingInfoResponse {
  1: list<MsgBuilding> buildings
  2: MsgResource resource
}

struct MsgBuildingKnighthallResponse {
}

struct MsgBuildingLordinfoResponse {
}

struct MsgBuildingRepairRequest {
  1: string type_building
}

struct MsgBuildingRepairResponse {
  1: MsgBuilding building
  2: MsgLord lord
}

struct MsgBuildingRouletteRequest {
  1: bool is_free_use
  2: string roulette_id
}

struct MsgBuildingRouletteResponse {
  1: MsgLord lord
  2: list<MsgRoulette> roulettes
}

struct MsgBuildingRoulettelistResponse {
  1: list<MsgRoulette> roulettes
}

struct MsgBuildingTavernResponse {
  1: MsgSearch search
}

struct MsgProduction {
  1: i32 product
  2: i32 product_max
  3: i32 product_per_turn
  4: string type_building
  5: string type_reward
}

struct MsgResource {
}

struct MsgRoulette {
  1: i32 cool_time
}

struct MsgTrain {
}

struct MsgUnit {
  1: string advantage_desc
  2: i32 atk_random_max
  3: i32 hp_random_max
  4: string icon_id
  5: i32 level
  6: list<MsgUnitLevel> level_info
  7: string name
  8: list<string> next_unit_ids
  9: string option_desc
  10: string resist_desc
  11: i32 supply_cost
  12: i32 tier
  13: string type_unit
  14: string unit_id
}

struct MsgUnitLevel {
  1: i32 atk
  2: i32 atk_bonus
  3: i32 hp
  4: i32 hp_bonus
  5: i32 need_barrack_lv
  6: i32 need_food
  7: i32 need_gold
  8: i32 need_item_count
}

struct MsgUnitSimple {
  1: string name
  2: string type_unit
  3: string unit_id
  4: string icon_id
}
