/*
 * Request to claim a hero wiki collection's reward by collection id through
 * api.hero_wikicollectionreward. Preprocess runs ToLocalTime on the response's Lord.
 */
using API;

namespace com.evlalix.network {
	class WikicollectionRewardRequest : PayloadRequest<MsgHeroWikicollectionrewardResponse> {
		private MsgHeroWikicollectionrewardRequest req;

		internal WikicollectionRewardRequest(LzServer server, string collectionId): base(server) {
			req = new MsgHeroWikicollectionrewardRequest();
			req.Collection_id = collectionId;
		}

		protected override void Send(APIClient api) { 
			api.hero_wikicollectionreward(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgHeroWikicollectionrewardResponse payload) {
			payload.Lord.ToLocalTime();
		}
	}
}
