# QUARIZA platform messages of the auth and payment area (QUARIZA/Net.cs), fields as the callers use them.
namespace csharp QUARIZA
# json: names

struct MsgAccount {
  1: string type_provider
  2: string provider_user_id
}

struct MsgAccountInfo {
  1: list<MsgAccount> accounts
  2: bool ad_agree
  3: list<MsgSocial> socials
  4: bool terms_agree
  5: string user_id
}

struct MsgAuthAgreementRequest {
  1: string access_token
  2: bool ad_agree
  3: bool terms_agree
}

struct MsgAuthCodecreateRequest {
  1: string access_token
}

struct MsgAuthCodelinkRequest {
  1: string access_token
  2: string account_code
  3: string provider_token
  4: string type_provider
}

struct MsgAuthCodepokeRequest {
  1: string access_token
  2: string account_code
}

struct MsgAuthLinkRequest {
  1: string access_token
  2: string provider_token
  3: string type_provider
}

struct MsgAuthLoginRequest {
  1: string access_token
}

struct MsgAuthLogoutRequest {
  1: string access_token
}

struct MsgAuthPingRequest {
}

struct MsgAuthPrepareRequest {
  1: string device_uuid
  2: string game_id
  3: string type_device_os
  4: string type_market
  5: string version
}

struct MsgAuthPushupdateRequest {
  1: string access_token
  2: string push_token
}

struct MsgPaymentPurchase2Request {
  1: string access_token
  2: string log_context
  3: string product_id
  4: string receipt
  5: string type_market
}

struct MsgPaymentPurchaseRequest {
}
