/*
 * Server request that extends (appeases) a prisoner by id through the prison_extension API. Before
 * the response is delivered, it converts the returned lord's times to local time.
 */
using API;
using UnityEngine;
using com.evlalix.network;

namespace com.evlalix.network
{
	class PrisonAppeaseRequest : PayloadRequest<MsgPrisonExtensionResponse>
	{
		MsgPrisonExtensionRequest req;

		internal PrisonAppeaseRequest(LzServer server, string prisonerId) : base(server)
		{
			req = new MsgPrisonExtensionRequest();
			req.Prisoner_id = prisonerId;
		}

		protected override void Send(APIClient api)
		{
			api.prison_extension(req,
			                   new SuccessCallback(ApiCallback),
			                   new FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgPrisonExtensionResponse payload)
		{
			payload.Lord.ToLocalTime();
		}
	}
}
