/*
 * Parameterless request for the hero wiki list through api.hero_wikilist2, with no payload
 * preprocessing.
 */
using API;

namespace com.evlalix.network {
	class HeroWikiRequest2 : PayloadRequest<MsgHeroWikilist2Response> {
		internal HeroWikiRequest2(LzServer server): base(server) {
		}

		protected override void Send(APIClient api) { 
			api.hero_wikilist2(ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgHeroWikilist2Response payload) {
			
		}
	}
}
