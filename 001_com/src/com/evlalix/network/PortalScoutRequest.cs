/*
 * Scouts one portal spot by id through portal_scout, then converts the returned heroes and spot to
 * local time before the shared request flow delivers the response.
 */
using UnityEngine;

namespace com.evlalix.network
{
	/// <summary>
	/// 포탈 정찰하기.
	/// </summary>
	class PortalScoutRequest : PayloadRequest<MsgPortalScoutResponse>
	{
		MsgPortalScoutRequest req;

		internal PortalScoutRequest(LzServer server, string spotId) : base(server)
		{
			req = new MsgPortalScoutRequest();
	    	req.Spot_id = spotId;
		}

		protected override void Send (API.APIClient api)
		{
			api.portal_scout(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgPortalScoutResponse payload)
		{
	    	payload.Heroes.ForEachEx(h=>h.ToLocalTime());
	    	payload.Spot.ToLocalTime();
	    }
	}
}
