# Message classes of the equipment area, fields as the callers use them.

struct MsgEquip {
  1: i32 created_ago
  2: i32 disarm_need_lp
  3: i32 disarm_need_rune
  4: i32 enchant_gold
  5: i32 enchant_level
  6: string equip_id
  7: i32 evolution_gold
  8: i32 evolution_stone_gold
  9: list<MsgGemSlot> gem_slots
  10: string grade
  11: bool has_refine_result
  12: string hero_id
  13: i32 int_bonus
  14: bool is_new
  15: bool is_protected
  16: bool is_unique
  17: i32 lds_bonus
  18: i32 level_limit
  19: string name
  20: list<string> option_desces
  21: i32 pow_bonus
  22: string prefix
  23: i32 refine_need_gold
  24: i32 refine_need_stone
  25: i32 sell_price
  26: string type_equip
  27: string type_equip_slot
  28: string evolution_dest
}

struct MsgEquipBag {
  1: bool is_open
  2: string item_type
  3: string slot_id
}

struct MsgEquipData {
  1: string grade
  2: bool is_unique
  3: MsgStat max_stat
  4: string name
  5: list<string> option_desces
  6: string type_equip
  7: string type_equip_slot
}

struct MsgEquipSlot {
  1: MsgEquip equip
  2: bool is_unlocked
  3: i32 open_lv
  4: string slot_id
  5: string type_equip_slot
}

struct MsgGem {
  1: i32 amount
  2: list<MsgCost> combine_costs
  3: MsgGem combine_result
  4: string desc
  5: MsgGem divide_result
  6: i32 grade
  7: string id
  8: bool is_new
  9: string name
  10: list<string> option_desces
  11: i32 showing_order
  12: i32 level
  13: i32 value
}

struct MsgGemAssignRequest {
  1: string equip_id
  2: string gem_id
  3: string slot_id
}

struct MsgGemAssignResponse {
  1: MsgEquip equip
  2: list<MsgGem> gems
  3: MsgHero hero
  4: MsgLord lord
}

struct MsgGemCombineRequest {
  1: string gem_id
}
