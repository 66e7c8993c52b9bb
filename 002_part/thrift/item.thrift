# Message classes of the item area, fields as the callers use them.

struct MsgExpand {
  1: string desc
  2: i32 expand_amount
  3: string id
  4: string name
  5: i32 price
}

struct MsgExpandPair {
  1: MsgExpand current_expand
  2: MsgExpand next_expand
  3: string type_expand
}

struct MsgItem {
  1: i32 count
  2: string desc
  3: bool is_new
  4: bool is_useable
  5: i32 is_useable_lv
  6: string name
  7: i32 sell_price
  8: i32 showing_order
  9: string type
  10: string type_effect
}

struct MsgItemBagRequest {
  1: string bag_slot
  2: string item_id
}

struct MsgItemBuyruneRequest {
}

struct MsgItemBuyruneResponse {
}

struct MsgItemBuytacticRequest {
  1: i32 amount
  2: string type_tactic
}

struct MsgItemBuytacticResponse {
  1: MsgLord lord_simple
}

struct MsgItemChaoscubeRequest {
  1: string cube_id
  2: bool is_discount
}

struct MsgItemChaoscubeResponse {
  1: MsgLord lord
}

struct MsgItemChaoscubehistoryRequest {
  1: string cube_id
}

struct MsgItemChaoscubehistoryResponse {
  1: list<MsgChaosCubeWinner> winners
}

struct MsgItemChaoscubeinfoResponse {
  1: list<MsgChaosCube> chaos_cubes
}

struct MsgItemExpansionrefreshResponse {
  1: MsgExpansionShop expansion_shop
  2: MsgLord lord_simple
}

struct MsgItemHeroboxinfoRequest {
  1: string item_type
}

struct MsgItemHeroboxinfoResponse {
  1: list<string> card_ids
}

struct MsgItemHeroboxselectRequest {
  1: string card_id
  2: string item_type
}

struct MsgItemHeroboxselectResponse {
  1: MsgItem item
  2: MsgLord lord
  3: MsgRewardGain reward
}

struct MsgItemInventoryRequest {
  1: bool reset_new
}

struct MsgItemInventoryResponse {
  1: list<MsgEquipBag> bags
  2: list<MsgGem> gems
  3: list<MsgItem> items
  4: list<MsgBagUnlock> unlock_conditions
}

struct MsgItemRecoverlistResponse {
  1: list<MsgItem> items_ap
  2: list<MsgItem> items_morale
}

struct MsgItemSellRequest {
}

struct MsgItemSellResponse {
}

struct MsgTactic {
  1: string desc
  2: string effect
  3: bool is_equipped
  4: string name
  5: i32 need_morale
  6: i32 need_rune
  7: string type_tactic
}

struct MsgTacticBooster {
  1: i32 amount
  2: string type_tactic
}
