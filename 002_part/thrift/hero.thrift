# Message classes of the hero area, fields as the callers use them.

struct MsgHero {
  1: i32 atk
  2: i32 atk_max
  3: string card_id
  4: i64 colosseum_hp
  5: i32 created_at
  6: list<MsgEquipSlot> equip_slots
  7: i32 exp
  8: i32 exp_max
  9: string grade
  10: bool has_I
  11: bool has_L
  12: bool has_P
  13: i64 hp
  14: i64 hp_max
  15: string id
  16: i32 intel
  17: i32 intel_bonus
  18: bool is_colosseum_party
  19: bool is_ctf_party
  20: bool is_in_den
  21: bool is_locked
  22: bool is_new
  23: bool is_pioneering
  24: bool is_protected
  25: i32 lds
  26: i32 lds_bonus
  27: i32 level
  28: i32 level_max
  29: i32 levelup_event_count
  30: string locked_neutral
  31: string lord_name
  32: string name
  33: string nick
  34: i32 pow
  35: i32 pow_bonus
  36: i32 prey_min_level
  37: i32 recovery_at
  38: i32 recovery_remain_time
  39: i32 slot_id
  40: string status_hero
  41: MsgTimeBonus time_bonus
  42: list<MsgTrait> traits
  43: string type_growing
  44: string type_growth_policy
  45: MsgUnitSimple unit
  46: i32 unit_count
  47: i32 unit_max
  48: i32 villain_fame
  49: i32 villain_grade
  50: string type_unit
}

struct MsgHeroAssignequipRequest {
  1: string equip_id
  2: string hero_id
  3: string slot_id
}

struct MsgHeroAssignequipResponse {
  1: list<MsgEquip> equips
  2: MsgHero hero
  3: MsgLord lord
}

struct MsgHeroBead {
  1: string card_id
  2: i32 curr_level
  3: string desc
  4: i32 dest_level
  5: string hero_grade
  6: string hero_name
  7: string hero_nick
  8: string master_id
  9: i32 need_lord_lv
  10: list<MsgReward> rewards
  11: string speech
}

struct MsgHeroComment {
  1: string comment
  2: string comment_id
  3: bool is_best
  4: i32 like_count
  5: i32 lord_lv
  6: string lord_name
}

struct MsgHeroCommentRequest {
  1: string card_id
  2: string comment
}

struct MsgHeroCommentResponse {
  1: list<MsgHeroComment> comments
}

struct MsgHeroCommentpageRequest {
}

struct MsgHeroCommentpageResponse {
}

struct MsgHeroData {
  1: i32 atk
  2: string card_id
  3: list<MsgEquipSlot> equip_slots
  4: string grade
  5: i32 hp
  6: MsgStat init_stat
  7: i32 level_max
  8: string name
  9: string nick
  10: list<MsgTrait> traits
  11: string type_growth_policy
  12: string type_pack
  13: MsgUnitSimple unit
}

struct MsgHeroDataRequest {
  1: string card_id
}

struct MsgHeroDataResponse {
  1: MsgHeroData hero_data
}

struct MsgHeroDefendRequest {
  1: list<string> commander_ids
  2: list<string> hero_ids
  3: list<i32> slot_ids
}

struct MsgHeroEquiplistResponse {
  1: list<MsgEquip> equips
}

struct MsgHeroEvoluteequipRequest {
  1: string equip_id
  2: list<string> ingredient_equip_ids
  3: list<string> ingredient_item_ids
}

struct MsgHeroEvoluteequipResponse {
  1: list<MsgEquip> equips
  2: MsgHero hero
  3: MsgLord lord_simple
  4: MsgEquip target_equip
}

struct MsgHeroIndexRequest {
  1: bool reset_new
}

struct MsgHeroIndexResponse {
  1: list<MsgHero> heroes
  2: list<MsgHero> rescue_heroes
  3: list<MsgHero> supporter_heroes
}

struct MsgHeroLikecommentRequest {
  1: string card_id
  2: string comment_id
}

struct MsgHeroLikecommentResponse {
  1: MsgHeroComment comment
}

struct MsgHeroMasterlistResponse {
  1: list<MsgHeroBead> beads
  2: list<string> new_master_ids
  3: list<string> proceeding_master_ids
  4: list<string> rewarded_master_ids
}

struct MsgHeroMasterrewardRequest {
  1: string master_id
}

struct MsgHeroMasterrewardResponse {
  1: MsgAlert alert
  2: list<string> new_master_ids
  3: list<string> proceeding_master_ids
  4: list<string> rewarded_master_ids
}

struct MsgHeroMastersingleRequest {
  1: string master_id
}

struct MsgHeroMastersingleResponse {
}

struct MsgHeroNewoptionRequest {
}

struct MsgHeroNewoptionResponse {
}

struct MsgHeroOpentraitRequest {
}

struct MsgHeroOpentraitResponse {
}

struct MsgHeroRefineequipcancelRequest {
  1: string equip_id
}

struct MsgHeroRefineequipcancelResponse {
}

struct MsgHeroRefineequipinfoResponse {
}

struct MsgHeroRenameRequest {
  1: string hero_id
  2: string new_nick
}

struct MsgHeroRenameResponse {
  1: MsgHero hero
}

struct MsgHeroResetoptionRequest {
}

struct MsgHeroResetoptionResponse {
}

struct MsgHeroResettraitinfoRequest {
  1: string hero_id
}

struct MsgHeroResettraitinfoResponse {
  1: i32 need_rune
}

struct MsgHeroResettraitpointRequest {
  1: string hero_id
}

struct MsgHeroSellRequest {
  1: list<string> ingredients
}

struct MsgHeroSellResponse {
  1: i32 add_food
  2: MsgLord lord_simple
}

struct MsgHeroSellequipRequest {
  1: list<string> equip_ids
}

struct MsgHeroSellequipResponse {
  1: list<MsgEquip> equips
  2: list<MsgHero> heroes
  3: MsgLord lord_simple
}

struct MsgHeroSellinfoResponse {
  1: list<MsgPrice> prices
}

struct MsgHeroSetheadheroRequest {
  1: string hero_id
}

struct MsgHeroSetheadheroResponse {
  1: MsgLord lord
}

struct MsgHeroVillainpromoteResponse {
  1: list<MsgHero> heroes
  2: MsgQuest main_quest
  3: MsgScene scene
}

struct MsgHeroWiki {
  1: list<string> card_ids
  2: string wiki_id
}

struct MsgHeroWikiCollection {
  1: list<string> card_ids
  2: list<string> card_names
  3: string collection_id
  4: bool is_rewarded
  5: string name
  6: list<MsgReward> rewards
}

struct MsgHeroWikicollectionrewardRequest {
  1: string collection_id
}

struct MsgHeroWikicollectionrewardResponse {
  1: MsgHeroWikiCollection collection
  2: list<MsgRewardGain> gains
  3: MsgLord lord
}

struct MsgHeroWikilist2Response {
  1: list<MsgHeroWiki> achieve_wikies
  2: list<MsgHeroWiki> collect_wikies
  3: list<MsgHeroWikiCollection> collections
}

struct MsgHeroWikilistResponse {
}

struct MsgHeroWikisingleRequest {
  1: string card_id
}

struct MsgHeroWikisingleResponse {
  1: list<MsgHeroComment> comments
  2: list<MsgRewardGain> gain_routes
  3: MsgHero hero
  4: MsgHeroData hero_data
}

struct MsgTrait {
  1: string desc
  2: string desc_next
  3: string id
  4: bool is_active
  5: bool is_max_level
  6: bool is_unlocked
  7: i32 level
  8: i32 mana
  9: string name
  10: string related_stat
  11: string skill_scale
  12: string slot_id
  13: i32 unlock_level
}

struct MsgTraitCost {
  1: list<i32> need_gold
}
