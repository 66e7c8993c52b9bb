# Replies that only the API client (API/APIClient*.cs) names: no caller reads a field of them.

struct MsgAdsTapjoyResponse {
}

struct MsgAdsUnityResponse {
}

struct MsgAuthCgpResponse {
}

struct MsgAuthCityResponse {
}

struct MsgAuthRecommendrewardinfoResponse {
}

struct MsgBuildingKnighthallResponse {
}

struct MsgBuildingLordinfoResponse {
}

struct MsgHeroCommentpageResponse {
}

struct MsgHeroNewoptionResponse {
}

struct MsgHeroOpentraitResponse {
}

struct MsgHeroRefineequipinfoResponse {
}

struct MsgHeroResetoptionResponse {
}

struct MsgHeroWikilistResponse {
}

struct MsgItemBuyruneResponse {
}

struct MsgItemSellResponse {
}

struct MsgLandDungeontradelistResponse {
}

struct MsgLandIndexResponse {
}

struct MsgLandShipfriendResponse {
}

struct MsgLegionRenameResponse {
}

struct MsgLegionRevengeResponse {
}

struct MsgLordCityResponse {
}

struct MsgLordIndexResponse {
}

struct MsgWorldbossAttackrewindResponse {
}
