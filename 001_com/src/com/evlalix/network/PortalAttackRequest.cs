/*
 * Sends a prepared portal attack message; ReplaceMissing runs on the report before the heroes,
 * lord, report and spot are converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
	/// <summary>
	/// 포탈 공격.
	/// </summary>
	class PortalAttackRequest : PayloadRequest<MsgPortalAttackResponse>
	{
		MsgPortalAttackRequest req;

		internal PortalAttackRequest(LzServer server, MsgPortalAttackRequest req) : base(server)
		{
			this.req = req;
		}

		protected override void Send (API.APIClient api)
		{
			api.portal_attack(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgPortalAttackResponse payload)
		{
	        payload.Report.ReplaceMissing();
	    	payload.Heroes.ForEachEx(h=>h.ToLocalTime());
	    	payload.Lord_simple.ToLocalTime();
	    	payload.Report.ToLocalTime();
	    	payload.Spot.ToLocalTime();
	    }
	}
}
