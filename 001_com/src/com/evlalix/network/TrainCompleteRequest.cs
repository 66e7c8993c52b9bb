/*
 * Builds and sends the request that completes a training task by id, with the quick flag copied
 * into the message. Send passes the response to ApiCallback and an exception to ErrorCallback.
 * Preprocess passes the response's hero and lord summary through their ToLocalTime helpers.
 */
using UnityEngine;
using Thrift.Protocol;
using Thrift.Transport;

namespace com.evlalix.network {
	class TrainCompleteRequest : PayloadRequest<MsgTaskTrainResponse> {
		private MsgTaskTrainRequest req;

		internal TrainCompleteRequest(LzServer server, string taskId, bool quick) : base(server) {
			req = new MsgTaskTrainRequest ();
			req.Task_id = taskId;
			req.Is_quick = quick;
		}

		protected override void Send(API.APIClient api) {
			api.task_train(req, (response) => {
				ApiCallback(response);
			}, (exception) => {
				ErrorCallback(exception);
			});
		}

		protected override void Preprocess(MsgTaskTrainResponse payload) {
			MsgHeroEx.ToLocalTime(payload.Hero);
			MsgLordEx.ToLocalTime(payload.Lord_simple);
		}
	}
}
