/*
 * Retreats from one portal spot: the spot id goes into the request, and the returned heroes and
 * spot are converted to local time before the response is passed along.
 */
using UnityEngine;

namespace com.evlalix.network
{
	/// <summary>
	/// 포탈 철수.
	/// </summary>
	class PortalRetreatRequest : PayloadRequest<MsgPortalRetreatResponse>
	{
		MsgPortalRetreatRequest req;
	    
	    internal PortalRetreatRequest(LzServer server, string spotId) : base(server)
	    {
	        req = new MsgPortalRetreatRequest();
	        req.Spot_id = spotId;
	    }

		protected override void Send (API.APIClient api)
		{
			api.portal_retreat(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgPortalRetreatResponse payload)
		{
	    	payload.Heroes.ForEachEx(h=>h.ToLocalTime());
	    	payload.Spot.ToLocalTime();
	    }
	}
}
