# Message classes of the shop area, fields as the callers use them.

struct MsgCashItem {
  1: i32 bonus_pct
  2: i32 buy_count
  3: i32 daily_expires_left
  4: i32 daily_period
  5: list<MsgReward> daily_rewards
  6: i32 event_expires_in
  7: i32 limit_count
  8: list<MsgMarketInfo> market_infos
  9: i32 price_usc
  10: i32 rune_count
  11: string type
}

struct MsgMarketInfo {
  1: string market_id
  2: string product_id
}

struct MsgPackItem {
  1: i32 buy_count
  2: i32 buy_limit
  3: string desc
  4: string icon_id
  5: list<MsgReward> items
  6: i32 limit_lv_max
  7: i32 limit_lv_min
  8: string name
  9: i32 price
  10: i32 sale_expires_in
  11: i32 showing_order
  12: string type
}

struct MsgPackPopup {
  1: string condition
  2: i32 cool_time
  3: string hud_package_group
  4: string id
  5: list<MsgPackPopupItem> items
  6: string name
}

struct MsgPrice {
  1: string hero_id
  2: i32 price
}

struct MsgRuneshopbanner {
  1: string banner_url
}

struct MsgShopBanner {
  1: string banner_id
  2: string banner_url
}

struct MsgShopInnerBanner {
  1: string banner_id
  2: string banner_type
  3: string img_url
  4: list<string> link_id
}

struct MsgShopItem {
  1: string id
  2: MsgItem item
  3: i32 price
  4: string type_cost
}

struct MsgShopLabel {
  1: i32 expires_in
  2: string label
  3: string shop_item_id
}

struct MsgTimeRuneTable {
  1: i32 need_rune
  2: i32 time
}
