/*
 * Wraps one portal warfog call: the constructor stores the id in a request message, Send passes it
 * to the API client, and Preprocess converts the returned lord and warfog spots to local time.
 */
using UnityEngine;
using com.evlalix.network;

/// <summary>
/// 포탈 워포그 해제.
/// </summary>
class ClearWarfogRequest : PayloadRequest<MsgPortalWarfogResponse>
{
	MsgPortalWarfogRequest req;
	
	internal ClearWarfogRequest(LzServer server, string id) : base(server)
	{
		req = new MsgPortalWarfogRequest();
    	req.Warfog_id = id;
	}

	protected override void Send (API.APIClient api)
	{
		api.portal_warfog(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgPortalWarfogResponse payload)
	{
    	payload.Lord.ToLocalTime();
    	payload.Warfog_spots.ForEachEx(s=>s.ToLocalTime());
    }
}
