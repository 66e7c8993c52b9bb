// Message (mail) requests and answers.

struct MsgMessageDeleteRequest {
}

struct MsgMessageIndexRequest {
}

struct MsgMessageIndexResponse {
}

struct MsgMessageReadRequest {
}
