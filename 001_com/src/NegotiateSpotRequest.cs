/*
 * Sends a portal negotiation built either from a spot id and option id or from a prepared request
 * message, then converts the returned lord and spot to local time.
 */
using UnityEngine;
using com.evlalix.network;

/// <summary>
/// 포탈 협상.
/// </summary>
class NegotiateSpotRequest : PayloadRequest<MsgPortalNegotiateResponse>
{
	MsgPortalNegotiateRequest req;
	
	internal NegotiateSpotRequest(LzServer server, string spotId, string optionId) : base(server)
	{
		req = new MsgPortalNegotiateRequest();
    	req.Spot_id = spotId;
    	req.Option_id = optionId;
	}
	
	internal NegotiateSpotRequest(LzServer server, MsgPortalNegotiateRequest req) : base(server)
	{
    	this.req = req;
	}

	protected override void Send (API.APIClient api)
	{
		api.portal_negotiate(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgPortalNegotiateResponse payload)
	{
    	payload.Lord.ToLocalTime();
    	payload.Spot.ToLocalTime();
    }
}
