/*
 * Claims portal treasures by a list of ids through portal_treasure, then converts the returned
 * lord and each reward to local time before the shared request flow delivers the response.
 */
using UnityEngine;
using com.evlalix.network;

/// <summary>
/// 포탈 보물상자 획득.
/// </summary>
class GetTreasureRequest : PayloadRequest<MsgPortalTreasureResponse>
{
	MsgPortalTreasureRequest req;

	internal GetTreasureRequest(LzServer server, System.Collections.Generic.List<string> ids) : base(server)
	{
		req = new MsgPortalTreasureRequest();
    	req.Treasure_ids = ids;
	}

	protected override void Send (API.APIClient api)
	{
		api.portal_treasure(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgPortalTreasureResponse payload)
	{
    	payload.Lord.ToLocalTime();
    	payload.Rewards.ForEachEx(r=>r.ToLocalTime());
    }
}
