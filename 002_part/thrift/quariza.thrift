// The platform SDK's answers (QUARIZA): sign-in, migration codes and purchases. Its requests and
// accounts are in quariza_auth.thrift.
namespace csharp QUARIZA
# json: names

struct MsgAuthAgreementResponse {
  1: MsgAccountInfo account_info
}

struct MsgAuthCodecreateResponse {
  1: string account_code
  2: i32 expires_in
}

struct MsgAuthCodelinkResponse {
  1: string type_result
}

struct MsgAuthCodepokeResponse {
  1: string code_user_id
}

struct MsgAuthLinkResponse {
  1: string type_result
  2: string linked_user_id
  3: MsgAccountInfo account_info
}

struct MsgAuthLoginResponse {
  1: MsgAccountInfo account_info
}

struct MsgAuthPingResponse {
}

// What the platform tells about the game; its name is not in the callers, which only read
// MsgAuthPrepareResponse.Game_info.
struct MsgGameInfo {
  1: string public_key
  2: list<MsgClientInfo> client_infos
  3: string market_url
  4: string market_version
}

struct MsgAuthPrepareResponse {
  1: string status_game
  2: string message
  3: i64 maintenance_begin
  4: i64 maintenance_end
  5: MsgGameInfo game_info
}

struct MsgAuthSignupRequest {
  1: string game_id
  2: string type_provider
  3: string provider_token
  4: string type_device_os
  5: string device_uuid
}

struct MsgAuthSignupResponse {
  1: string access_token
  2: MsgAccountInfo account_info
}

struct MsgClientInfo {
  1: string name
  2: string body
}

// One purchase the platform accepted; its name is not in the callers, which only read
// MsgPaymentPurchase2Response.Payments.
struct MsgPayment {
  1: string tx_id
}

struct MsgPaymentPurchase2Response {
  1: string status
  2: list<MsgPayment> payments
}

struct MsgPaymentPurchaseResponse {
}
