
/*
 * Asks the server through prison_persuade to persuade a prisoner with a given hero. Before callers
 * see the response, it converts the returned hero, task, each prisoner, each history and the lord
 * summary to local time.
 */
namespace com.evlalix.network {
	internal class PersuadeByGoldRequest : PayloadRequest<MsgPrisonPersuadeResponse> {
		private MsgPrisonPersuadeRequest req;

		internal PersuadeByGoldRequest(LzServer server, string prisonerId, string heroId) : base (server) {
			this.req = new MsgPrisonPersuadeRequest();
			req.Prisoner_id = prisonerId;
			req.Hero_id = heroId;
		}

		protected override void Send(API.APIClient api) {
			api.prison_persuade(req, ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess(MsgPrisonPersuadeResponse payload) {
			payload.Hero.ToLocalTime();
			payload.Task.ToLocalTime();
			payload.Prisoners.ForEachEx((MsgPrisoner p) => {
				p.ToLocalTime();
			});
			payload.Histories.ForEachEx((MsgPrisonHistory h) => {
				h.ToLocalTime();
			});
			payload.Lord_simple.ToLocalTime();
		}
	}
}
