/*
 * Request for one hero's wiki entry by card id. The id is uppercased before it is sent through
 * api.hero_wikisingle, and Preprocess leaves the response untouched.
 */
using API;
using System;

namespace com.evlalix.network {
	class HeroRatingRequest : PayloadRequest<MsgHeroWikisingleResponse> {
		private MsgHeroWikisingleRequest req;

		internal HeroRatingRequest(LzServer server, string heroId): base(server) {
			req = new MsgHeroWikisingleRequest();
			req.Card_id = heroId.ToUpper();
		}

		protected override void Send(APIClient api) { 
			api.hero_wikisingle(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgHeroWikisingleResponse payload) {
		}
	}
}
