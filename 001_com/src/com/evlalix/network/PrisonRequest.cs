/*
 * Server request for the prison list. Before the response is delivered, it fills empty lists in
 * and converts prisoner, history and lord times to local time.
 */
using API;
using System.Collections.Generic;

namespace com.evlalix.network
{
	class PrisonRequest : PayloadRequest<MsgPrisonListResponse>
	{
		internal PrisonRequest(LzServer server) : base(server) { }

		protected override void Send(APIClient api)
		{
			api.prison_list(new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}


		protected override void Preprocess(MsgPrisonListResponse payload)
		{
			// Null lists are replaced with empty ones, so the ForEach calls below and any caller
			// that binds Histories always get a list.
			if (payload.Prisoners == null)
				payload.Prisoners = new List<MsgPrisoner>();
			if (payload.Histories == null)
				payload.Histories = new List<MsgPrisonHistory>();
			payload.Prisoners.ForEach(p => p.ToLocalTime());
			payload.Histories.ForEach(h => h.ToLocalTime());
			payload.Lord_simple.ToLocalTime();
		}
	}
}
