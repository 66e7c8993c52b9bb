/*
 * Sends the tramp shop land request for a field id, routing the response to ApiCallback and
 * failures to ErrorCallback. Preprocess passes the returned Field through LocalTime.ToLocalTime.
 */
using UnityEngine;
using Thrift.Protocol;
using Thrift.Transport;

namespace com.evlalix.network {
	class TrampAwayRequest : PayloadRequest<MsgLandTrampshopResponse> {
		private MsgLandTrampshopRequest req;

		internal TrampAwayRequest(LzServer server, string fieldId) : base(server) {
			req = new MsgLandTrampshopRequest ();
			req.Field_id = fieldId;
		}

		protected override void Send(API.APIClient api) {
			api.land_trampshop(req, (response) => {
				ApiCallback(response);
			}, (exception) => {
				ErrorCallback(exception);
			});
		}

		protected override void Preprocess(MsgLandTrampshopResponse payload) {
			LocalTime.ToLocalTime(payload.Field);
		}
	}
}
