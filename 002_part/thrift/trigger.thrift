// Trigger (story chapter) messages.

struct MsgTriggerClosechapterRequest {
  1: string episode_id
  2: string chapter_id
  3: bool is_completed
}

struct MsgTriggerClosechapterResponse {
  1: MsgLord lord_simple
}

struct MsgTriggerGetsaveRequest {
  1: string episode_id
}

struct MsgTriggerGetsaveResponse {
}
