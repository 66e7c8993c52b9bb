/*
 * Accepts one trade by its id through portal_tradereceive and converts the returned lord and
 * reward to local time before the response is handed back.
 */
using UnityEngine;

namespace com.evlalix.network
{
	/// <summary>
	/// 교역 수락.
	/// </summary>
	class PortalTradeRecieveRequest : PayloadRequest<MsgPortalTradereceiveResponse>
	{
		MsgPortalTradereceiveRequest req;

		internal PortalTradeRecieveRequest(LzServer server, string trade_id) : base(server)
		{
			req = new MsgPortalTradereceiveRequest();
	    	req.Trade_id = trade_id;
		}

		protected override void Send (API.APIClient api)
		{
			api.portal_tradereceive(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgPortalTradereceiveResponse payload)
		{
	    	payload.Lord.ToLocalTime();
	    	payload.Reward.ToLocalTime();
	    }
	}
}
