/*
 * Request for hero box info for an item type, sent through api.item_heroboxinfo with the base
 * class callbacks. Preprocess leaves the response untouched.
 */
using API;

namespace com.evlalix.network {
	class HeroSelectInfoRequest : PayloadRequest<MsgItemHeroboxinfoResponse> {
		private MsgItemHeroboxinfoRequest req;

		internal HeroSelectInfoRequest(LzServer server, string item_type): base(server) {
			req = new MsgItemHeroboxinfoRequest();
			req.Item_type = item_type;
		}

		protected override void Send(APIClient api) { 
			api.item_heroboxinfo(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgItemHeroboxinfoResponse payload) {
		}
	}
}
