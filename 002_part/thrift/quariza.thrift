// The platform SDK's messages (QUARIZA): sign-in, accounts, migration codes and purchases.
namespace csharp QUARIZA
# json: names

struct MsgAccount {
  1: string type_provider
  2: string provider_user_id
}

struct MsgAccountInfo {
  1: string user_id
  2: list<MsgAccount> accounts
  3: list<MsgSocial> socials
  4: bool terms_agree
  5: bool ad_agree
}

struct MsgAuthAgreementRequest {
  1: string access_token
  2: bool terms_agree
  3: bool ad_agree
}

struct MsgAuthAgreementResponse {
  1: MsgAccountInfo account_info
}

struct MsgAuthCodecreateRequest {
  1: string access_token
}

struct MsgAuthCodecreateResponse {
  1: string account_code
  2: i32 expires_in
}

struct MsgAuthCodelinkRequest {
  1: string access_token
  2: string account_code
  3: string type_provider
  4: string provider_token
}

struct MsgAuthCodelinkResponse {
  1: string type_result
}

struct MsgAuthCodepokeRequest {
  1: string access_token
  2: string account_code
}

struct MsgAuthCodepokeResponse {
  1: string code_user_id
}

struct MsgAuthLinkRequest {
  1: string access_token
  2: string type_provider
  3: string provider_token
}

struct MsgAuthLinkResponse {
  1: string type_result
  2: string linked_user_id
  3: MsgAccountInfo account_info
}

struct MsgAuthLoginRequest {
  1: string access_token
}

struct MsgAuthLoginResponse {
  1: MsgAccountInfo account_info
}

struct MsgAuthLogoutRequest {
  1: string access_token
}

struct MsgAuthPingRequest {
}

struct MsgAuthPingResponse {
}

struct MsgAuthPrepareRequest {
  1: string game_id
  2: string type_market
  3: string version
  4: string type_device_os
  5: string device_uuid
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

struct MsgAuthPushupdateRequest {
  1: string access_token
  2: string push_token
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

struct MsgPaymentPurchase2Request {
  1: string access_token
  2: string type_market
  3: string product_id
  4: string receipt
  5: string log_context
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

struct MsgPaymentPurchaseRequest {
}

struct MsgPaymentPurchaseResponse {
}
