/*
 * Fetches the portal state without parameters and converts each spot, each legion and the elite
 * entry to local time before the response is handed on.
 */
using UnityEngine;

namespace com.evlalix.network
{
	/// <summary>
	/// 포탈 상태.
	/// </summary>
	class PortalIndexRequest : PayloadRequest<MsgPortalIndexResponse>
	{
		internal PortalIndexRequest(LzServer server) : base(server)
		{
		}

		protected override void Send (API.APIClient api)
		{
			api.portal_index(ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgPortalIndexResponse payload)
		{
	    	payload.Spots.ForEachEx(s=>s.ToLocalTime());
	    	payload.Devan_elite.ToLocalTime();
	    	payload.Legions.ForEachEx(l=>l.ToLocalTime());
	    }
	}
}
