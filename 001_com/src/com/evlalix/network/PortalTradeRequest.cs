/*
 * Starts a trade at one portal spot by id through portal_trade; only the returned spot is
 * converted to local time in Preprocess.
 */
using UnityEngine;

namespace com.evlalix.network
{
	/// <summary>
	/// 교역진행.
	/// </summary>
	class PortalTradeRequest : PayloadRequest<MsgPortalTradeResponse>
	{
		MsgPortalTradeRequest req;

		internal PortalTradeRequest(LzServer server, string spotId) : base(server)
		{
			req = new MsgPortalTradeRequest();
	    	req.Spot_id = spotId;
		}

		protected override void Send (API.APIClient api)
		{
			api.portal_trade(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgPortalTradeResponse payload)
		{
	    	payload.Spot.ToLocalTime();
	    }
	}
}
