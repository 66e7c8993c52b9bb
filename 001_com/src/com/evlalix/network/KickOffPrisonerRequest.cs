/*
 * Server request that dismisses a prisoner by id through the prison_dismiss API. Before the
 * response is delivered, it converts the times in the returned prisoners, histories and lord to
 * local time.
 */
using API;
using UnityEngine;
using com.evlalix.network;

namespace com.evlalix.network
{
	class KickOffPrisonerRequest : PayloadRequest<MsgPrisonDismissResponse>
	{
		MsgPrisonDismissRequest req;

		internal KickOffPrisonerRequest(LzServer server, string prisonerId) : base(server)
		{
			req = new MsgPrisonDismissRequest();
			req.Prisoner_id = prisonerId;
		}

		protected override void Send(APIClient api)
		{
			api.prison_dismiss(req,
			                   new SuccessCallback(ApiCallback),
			                   new FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgPrisonDismissResponse payload)
		{
			// Applied to every prisoner and history entry in the response.
			payload.Prisoners.ForEachEx(p => p.ToLocalTime());
			payload.Histories.ForEachEx(h => h.ToLocalTime());
			payload.Lord.ToLocalTime();
		}
	}
}
