/*
 * Request that picks a hero card from an item box of the given type through
 * api.item_heroboxselect. Preprocess converts the response's Lord and Reward with ToLocalTime.
 */
using API;

namespace com.evlalix.network {
	class HeroSelectRequest : PayloadRequest<MsgItemHeroboxselectResponse> {
		private MsgItemHeroboxselectRequest req;

		internal HeroSelectRequest(LzServer server, string item_type, string card_id): base(server) {
			req = new MsgItemHeroboxselectRequest();
			req.Item_type = item_type;
			req.Card_id = card_id;
		}

		protected override void Send(APIClient api) { 
			api.item_heroboxselect(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgItemHeroboxselectResponse payload) {
			payload.Lord.ToLocalTime();
			payload.Reward.ToLocalTime();
		}
	}
}
