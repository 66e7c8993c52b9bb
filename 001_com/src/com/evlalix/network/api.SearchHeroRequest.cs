/*
 * Sends hero_search a hero id, an option id and a pick count. Preprocess converts the returned
 * hero, the task and the lord summary to local time.
 */
using API;

namespace com.evlalix.network {
	internal class SearchHeroRequest : PayloadRequest<MsgHeroSearchResponse> {
		private MsgHeroSearchRequest req;
		
		internal SearchHeroRequest(LzServer server, string heroId, string optionId, int count) : base(server) {
			req = new MsgHeroSearchRequest();
			req.Hero_id = heroId;
            req.Option_id = optionId;
            req.Pick_count = count;
		}
		
		protected override void Send(APIClient api) {
			api.hero_search(req, ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroSearchResponse payload) {
			payload.Hero.ToLocalTime();
            payload.Task.ToLocalTime();
            payload.Lord_simple.ToLocalTime();
		}
	}
}
