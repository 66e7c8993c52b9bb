/*
 * Requests the portal trade history with no parameters and passes the response on untouched, as
 * Preprocess is empty.
 */
using UnityEngine;

namespace com.evlalix.network
{
	/// <summary>
	/// 교역 이력.
	/// </summary>
	class MsgPortalTradehistoryRequest : PayloadRequest<MsgPortalTradehistoryResponse>
	{
		internal MsgPortalTradehistoryRequest(LzServer server) : base(server)
		{
		}

		protected override void Send (API.APIClient api)
		{
			api.portal_tradehistory(ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgPortalTradehistoryResponse payload)
		{
	    }
	}
}
