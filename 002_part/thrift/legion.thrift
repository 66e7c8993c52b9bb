# Thrift messages of the legion: guilds, members, messages, skills, seals, raids and visitors.
# Fields are the ones the client code reads or writes; generate with
#   ../shared/thriftgen 002_part/thrift/legion.thrift 002_part/src

struct MsgLegion {
  1: i32 attack_petition_count
  2: bool auto_join
  3: i32 battle_pow
  4: i32 created_at
  5: string desc
  6: i32 emblem1
  7: i32 emblem2
  8: i32 emblem3
  9: i32 exp
  10: i32 exp_max
  11: string id
  12: string leader_name
  13: i32 level
  14: i32 medal_count
  15: i32 member_count
  16: i32 member_count_max
  17: i32 might
  18: string name
  19: i32 rank
  20: i32 rank_delta
  21: i32 score
  22: string season_frame
  23: string type_legion
  24: list<string> vice_leader_ids
}

struct MsgLegionAcceptRequest {
  1: string apply_lord_id
}

struct MsgLegionAcceptResponse {
  1: list<MsgLegionMember> members
}

struct MsgLegionActiveSkill {
  1: i32 daily_max
  2: i32 daily_remains
  3: bool is_usable
  4: MsgLegionSkill skill
}

struct MsgLegionActiveskillRequest {
  1: string skill_id
}

struct MsgLegionActiveskillResponse {
  1: MsgLegionActiveSkill active_skill
  2: MsgLegion legion
  3: list<MsgLegionBuff> legion_buff
  4: list<MsgLegionSeal> seals
}

struct MsgLegionApplyRequest {
  1: string legion_id
  2: string report_id
}

struct MsgLegionApplyResponse {
  1: bool auto_joined
  2: MsgLord lord
}

struct MsgLegionBattleResponse {
  1: list<MsgHero> heroes
  2: MsgLord lord_simple
  3: MsgBattleReport report
  4: string report_id
  5: MsgScene scene
}

struct MsgLegionBattlelistResponse {
  1: MsgLegionPair legion_pair
  2: list<MsgOppLegionMember> opponents
  3: i32 win_count
  4: i32 win_count_max
}

struct MsgLegionBuff {
  1: string desc
  2: i32 expires_in
  3: string id
  4: i32 level
  5: i32 life_time
  6: string name
}

struct MsgLegionCheckRequest {
  1: string target_id
}

struct MsgLegionCheckResponse {
  1: list<MsgHero> heroes
  2: MsgLord lord_simple
}

struct MsgLegionCommunitylinkRequest {
  1: string community_link
}

struct MsgLegionCommunitylinkResponse {
  1: MsgLegionSingle legion_single
}

struct MsgLegionCreateRequest {
  1: bool auto_join
  2: string desc
  3: i32 emblem1
  4: i32 emblem2
  5: i32 emblem3
  6: string name
}

struct MsgLegionCreateResponse {
  1: MsgLegionSingle legion_single
  2: MsgLord lord
}

struct MsgLegionDonateRequest {
  1: i32 amount
  2: string seal_id
}

struct MsgLegionDonateResponse {
  1: list<MsgSealDonater> donaters
  2: MsgLord lord
  3: i32 point_gain
  4: list<MsgLegionSeal> seals
}

struct MsgLegionEditRequest {
  1: bool auto_join
  2: string desc
  3: i32 emblem1
  4: i32 emblem2
  5: i32 emblem3
  6: string name
}

struct MsgLegionEditResponse {
  1: MsgLegionSingle legion_single
}

struct MsgLegionHistory {
  1: i32 created_ago
  2: string link_id
  3: string message
  4: string type_history
  5: string type_sentiment
}

struct MsgLegionHistoryResponse {
  1: list<MsgLegionHistory> battle_histories
  2: list<MsgLegionHistory> member_histories
}

struct MsgLegionKickRequest {
  1: string kick_lord_id
}

struct MsgLegionKickResponse {
  1: MsgLegionSingle legion_single
}

struct MsgLegionLeaveRequest {
  1: bool to_auto_join
}

struct MsgLegionLeaveResponse {
  1: MsgLegionSingle legion_single
  2: MsgLord lord
}

struct MsgLegionMember {
  1: i32 defence_count
  2: string desc
  3: string family_name
  4: MsgHeadHero head_hero
  5: string id
  6: bool is_leader
  7: i32 last_login_ago
  8: string league
  9: string legion_id
  10: i32 level
  11: i32 lose_count
  12: i32 medal_pvp
  13: i32 medal_raid
  14: i32 medal_remains
  15: i32 might
  16: string name
  17: i32 peace_expires_in
  18: i32 rank
  19: i32 rank_delta
  20: i32 villains_fame
  21: i32 villains_fame_max
  22: i32 win_count
}

struct MsgLegionMembersRequest {
  1: string legion_id
}

struct MsgLegionMembersResponse {
  1: list<MsgLegionMember> members
}

struct MsgLegionMessage {
  1: string card_id
  2: i32 created_ago
  3: string id
  4: string lord_id
  5: i32 lord_lv
  6: string lord_name
  7: string message
}

struct MsgLegionMessagedeleteRequest {
  1: string message_id
}

struct MsgLegionMessagedeleteResponse {
  1: list<MsgLegionMessage> messages
}

struct MsgLegionMessagepostRequest {
  1: string message
}

struct MsgLegionMessagepostResponse {
  1: list<MsgLegionMessage> messages
}

struct MsgLegionMessagesResponse {
  1: list<MsgLegionMessage> messages
}

struct MsgLegionMylegionResponse {
  1: i32 allience_meeting_expires_in
  2: bool can_attend
  3: MsgConquest conquest
  4: list<MsgSealDonater> donaters
  5: list<MsgLegionBuff> legion_buff
  6: MsgLegionSingle legion_single
  7: map<string,list<MsgFort>> current_forts
}

struct MsgLegionNoticeRequest {
  1: string notice
}

struct MsgLegionNoticeResponse {
  1: MsgLegionSingle legion_single
}

struct MsgLegionPair {
  1: MsgLegion legion
  2: MsgLegion opp_legion
}

struct MsgLegionPeerage {
  1: string id
  2: i32 need_donation
}

struct MsgLegionRaidRequest {
  1: list<string> hero_ids
  2: list<i32> slot_ids
  3: string type_tactic
}

struct MsgLegionRejectRequest {
  1: string apply_lord_id
}

struct MsgLegionRejectResponse {
  1: list<MsgLegionMember> members
}

struct MsgLegionRenameRequest {
}

struct MsgLegionResetmovecoolResponse {
  1: MsgLord lord
}

struct MsgLegionRevenge2Request {
  1: string enemy_id
  2: list<string> hero_ids
  3: string report_id
  4: list<i32> slot_ids
  5: list<string> support_lord_ids
  6: list<i32> support_slot_ids
}

struct MsgLegionRevenge2Response {
  1: list<MsgHero> heroes
  2: MsgLord lord_simple
  3: list<MsgPrisoner> prisoners
  4: MsgBattleReport report
  5: string report_id
  6: MsgScene scene
}

struct MsgLegionRevengeRequest {
}

struct MsgLegionScoutRequest {
  1: string target_id
}

struct MsgLegionScoutResponse {
  1: list<MsgHero> heroes
  2: list<i32> slot_ids
}

struct MsgLegionSeal {
  1: MsgCost cost
  2: i32 count
  3: string name
  4: string seal_id
}

struct MsgLegionSearchRequest {
  1: string keyword
}

struct MsgLegionSearchResponse {
  1: list<MsgLegion> legions
}

struct MsgLegionSingle {
  1: MsgLegion legion
  2: list<MsgLegionMember> members
  3: string community_link
  4: string notice
}

struct MsgLegionSkill {
  1: string desc
  2: string desc_next
  3: string id
  4: i32 level
  5: i32 level_max
  6: string name
  7: i32 need_legion_lv
  8: list<MsgCost> next_costs
  9: string type_skill
}

struct MsgLegionSkillResponse {
  1: list<MsgLegionActiveSkill> active_skills
  2: list<MsgSealDonater> donaters
  3: list<MsgLegionSkill> passive_skills
  4: list<MsgLegionSeal> seals
}

struct MsgLegionSkillupRequest {
  1: string skill_id
}

struct MsgLegionSkillupResponse {
  1: list<MsgLegionActiveSkill> active_skills
  2: list<MsgLegionSkill> passive_skills
  3: list<MsgLegionSeal> seals
}

struct MsgLegionUseticketRequest {
  1: string type_pack
  2: i32 use_count
}

struct MsgLegionUseticketResponse {
  1: list<MsgItem> items
  2: MsgLord lord
  3: list<MsgPickResult> pick_results
  4: MsgVisitor visitor
}

struct MsgLegionViceleaderRequest {
  1: string appoint_lord_id
  2: bool is_vice_leader
}

struct MsgLegionViceleaderResponse {
  1: MsgLegionSingle legion_single
}

struct MsgLegionVisitorResponse {
  1: MsgLord lord_simple
  2: list<MsgVisitor> visitors
}

struct MsgLegionVisitorhistoryRequest {
  1: string visitor_id
}

struct MsgLegionVisitorhistoryResponse {
  1: list<MsgVisitorHistory> histories
}

struct MsgRaidHistory {
  1: string card_id
  2: i32 created_ago
  3: i32 damage
  4: string legion_id
  5: i32 level
  6: string link_id
  7: i32 morale
  8: string name
  9: string type_raid_history
}

struct MsgRaidRanker {
  1: string card_id
  2: i32 damage
  3: string legion_id
  4: i32 level
  5: string name
}

struct MsgSealDonater {
  1: i32 donate_point
  2: string lord_id
  3: string lord_name
  4: i32 rank
}

struct MsgVisitor {
  1: string available_desc
  2: string dev_rank
  3: list<MsgInvestOption> inv_options
  4: list<MsgInvestor> investors
  5: i32 leaves_in
  6: i32 my_dev
  7: i32 need_dev
  8: i32 now_dev
  9: i32 personal_card_grade_bonus
  10: string type_card_grade_max
  11: list<MsgVisitorHero> visitor_heroes
  12: string visitor_id
}

struct MsgVisitorHero {
  1: string card_id
  2: string grade
  3: string name
}

struct MsgVisitorHistory {
  1: i32 amount
  2: i32 created_ago
  3: string dev_rank
  4: string lord_id
  5: string lord_name
  6: MsgHero picked_hero
  7: string type_history
}
