// Report messages: the mail reports list, one battle report, replays and the last defense.

struct MsgReport {
  1: string id
  2: string type_report
  3: string type_party
  4: string type_sentiment
  5: string title
  6: string desc
  7: string link_id
  8: string legion_id
  9: i32 created_at
  10: bool is_revengable
  11: i32 revenge_morale
  12: i32 pillage_gold
  13: i32 pillage_food
  14: i32 pillage_medal
}

struct MsgReportBattleRequest {
  1: string report_id
  2: string link_id
}

struct MsgReportBattleResponse {
  1: MsgBattleReport battle_report
}

struct MsgReportDeleteRequest {
}

struct MsgReportIndexResponse {
  1: list<MsgReport> reports
}

struct MsgReportLastdefenseResponse {
  1: string report_id
  2: MsgReport report
  3: string type_party_winner
  4: i32 attacked_ago
  5: MsgLegionMember attacker
  6: list<MsgHero> defense_heroes
  7: list<i32> defense_slot_ids
}

struct MsgReportRaidhistoryRequest {
  1: string report_id
}

struct MsgReportRaidhistoryResponse {
  1: list<MsgRaidHistory> histories
}

struct MsgReportReadRequest {
}

struct MsgReportReplaybattleRequest {
  1: string link_id
}

struct MsgReportReplaybattleResponse {
  1: MsgBattleReport battle_report
}

struct MsgReportReplayconquestRequest {
  1: string link_id
}

struct MsgReportReplayconquestResponse {
  1: MsgConquestReport battle_report
}
