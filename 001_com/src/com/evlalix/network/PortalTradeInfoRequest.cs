/*
 * Asks for trade information about one spot id through portal_tradeinfo; Preprocess leaves the
 * response unchanged.
 */
using UnityEngine;

namespace com.evlalix.network
{
	/// <summary>
	/// 교역 정보.
	/// </summary>
	class PortalTradeInfoRequest : PayloadRequest<MsgPortalTradeinfoResponse>
	{
		MsgPortalTradeinfoRequest req;

		internal PortalTradeInfoRequest(LzServer server, string spotId) : base(server)
		{
			req = new MsgPortalTradeinfoRequest();
	    	req.Spot_id = spotId;
		}

		protected override void Send (API.APIClient api)
		{
			api.portal_tradeinfo(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgPortalTradeinfoResponse payload)
		{
	    }
	}
}
