// Chat messages: the world channels, the legion timeline and shared battle reports.

struct MsgChat {
  1: string type_chat
  2: string from_user_id
  3: string card_id
  4: string message
  5: bool is_leader
  6: i32 created_at
  7: list<MsgPair> pairs
}

struct MsgChatChpostRequest {
  1: i32 channel_id
  2: string message
}

struct MsgChatChpostResponse {
  1: list<MsgChat> payloads
}

struct MsgChatChrecentRequest {
  1: i32 channel_id
}

struct MsgChatChrecentResponse {
  1: list<MsgChat> payloads
}

struct MsgChatJoinRequest {
}

struct MsgChatLeaveRequest {
}

struct MsgChatPullRequest {
}

struct MsgChatPullResponse {
}

struct MsgChatPulllegionResponse {
}

struct MsgChatPushRequest {
}

struct MsgChatPushResponse {
}

struct MsgChatPushbattlereportRequest {
}

struct MsgChatPushlegionRequest {
}

struct MsgChatPushlegionResponse {
}

struct MsgChatRecentRequest {
  1: string legion_id
  2: i32 channel_id
  3: string timeline_tail
  4: i32 timeline_size
}

struct MsgChatTlpostResponse {
  1: string head
  2: string tail
  3: list<MsgChat> payloads
}

struct MsgChatTlrecentRequest {
  1: string legion_id
  2: string tail
  3: i32 size
}

struct MsgChatTlrecentResponse {
  1: list<MsgChat> payloads
}

struct MsgChatTlshareRequest {
  1: string message
  2: string battle_report_id
}
