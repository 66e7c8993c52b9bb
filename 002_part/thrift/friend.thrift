// Friend messages: game friends, social (platform) friends, follow and envoy exchanges.

struct MsgFriend {
  1: MsgLegionMember member
  2: i32 exchange_expires_in
}

struct MsgFriendAcceptRequest {
  1: string applicant_id
}

struct MsgFriendAcceptResponse {
  1: bool is_success
}

struct MsgFriendApplyRequest {
  1: string target_lord_id
}

struct MsgFriendExchangeallResponse {
  1: list<MsgFriend> friends
  2: i32 exchange_count
  3: i32 lp_gain
  4: MsgLord lord
}

struct MsgFriendExchangelist2Request {
}

struct MsgFriendExchangelist2Response {
}

struct MsgFriendExchangelistResponse {
  1: list<MsgExchange> exchanges
}

struct MsgFriendFollowRequest {
  1: string target_lord_id
}

struct MsgFriendFollowResponse {
  1: MsgFriend added_friend
}

struct MsgFriendUnfollowResponse {
  1: i32 delete_count
}

struct MsgSocialFriend {
  1: string lord_id
  2: string social_id
  3: string social_invite_token
  4: string name
  5: i32 level
  6: i32 rank
  7: i32 villains_fame
  8: i32 colosseum_win_count_best
  9: i32 exchange_expires_in
  10: i32 invite_expires_in
}
