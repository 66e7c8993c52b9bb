# Auth messages that API/APIClient.cs names TTypes.MsgX, fields as the callers use them.
namespace csharp TTypes

struct MsgAuthChangedescRequest {
  1: string desc
}

struct MsgAuthChangenameRequest {
  1: list<string> episode_ids
  2: string new_name
  3: list<string> save_datas
}

struct MsgAuthChangenameResponse {
  1: MsgLord lord
}

struct MsgAuthLogin2Request {
  1: i32 utc_offset
}

struct MsgAuthPlanetlistRequest {
  1: string dp_access_token
}

struct MsgAuthPlanetlistResponse {
  1: list<MsgPlanet> planet_list
}

struct MsgAuthAccountinfohspRequest {
}

struct MsgAuthAccountinfohspResponse {
}

struct MsgAuthPingResponse {
}

struct MsgAuthPlanetchangeRequest {
}

struct MsgAuthSignuphspRequest {
}

struct MsgAuthSignuphspResponse {
  1: string access_key
  2: string secret_key
}
