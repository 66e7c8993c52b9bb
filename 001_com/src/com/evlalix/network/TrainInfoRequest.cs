/*
 * Requests training information for one hero by id. The response goes to ApiCallback and failures
 * go to ErrorCallback; Preprocess leaves the payload unchanged.
 */
using UnityEngine;
using Thrift.Protocol;
using Thrift.Transport;

namespace com.evlalix.network {
	class TrainInfoRequest : PayloadRequest<MsgHeroTraininfoResponse> {
		private MsgHeroTraininfoRequest req;

		internal TrainInfoRequest(LzServer server, string heroId) : base(server) {
			req = new MsgHeroTraininfoRequest ();
			req.Hero_id = heroId;
		}

		protected override void Send(API.APIClient api) {
			api.hero_traininfo(req, (response) => {
				ApiCallback(response);
			}, (exception) => {
				ErrorCallback(exception);
			});
		}

		protected override void Preprocess(MsgHeroTraininfoResponse payload) {
		}
	}
}
