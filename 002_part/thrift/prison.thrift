# Thrift messages of the prison: prisoners, persuasion, dismissal and extension.
# Fields are the ones the client code reads or writes; generate with
#   ../shared/thriftgen 002_part/thrift/prison.thrift 002_part/src

struct MsgPrisonDismissRequest {
  1: string prisoner_id
}

struct MsgPrisonDismissResponse {
  1: list<MsgPrisonHistory> histories
  2: MsgLord lord
  3: list<MsgPrisoner> prisoners
}

struct MsgPrisonExtensionRequest {
  1: string prisoner_id
}

struct MsgPrisonExtensionResponse {
  1: MsgLord lord
  2: string message
}

struct MsgPrisonPersuadeResponse {
  1: MsgHero hero
  2: list<MsgPrisonHistory> histories
  3: MsgLord lord_simple
  4: list<MsgPrisoner> prisoners
  5: MsgTask task
}

struct MsgPrisonRunepersuadeRequest {
  1: string prisoner_id
}

struct MsgPrisonRunepersuadeResponse {
  1: MsgLord lord
  2: MsgPickResult pick_result
  3: list<MsgPrisoner> prisoners
  4: MsgScene scene
}

struct MsgPrisoner {
  1: i32 escapes_in
  2: i32 extension_need_artifact
  3: i32 extension_need_cost
  4: MsgHero hero
  5: i32 need_gold
  6: i32 need_rune
  7: i32 need_time
  8: string persuading_hero_id
  9: i32 royal
}

struct MsgVictim {
  1: i32 add_exp
  2: i32 advance_permil
  3: string id
  4: i32 need_food
}
