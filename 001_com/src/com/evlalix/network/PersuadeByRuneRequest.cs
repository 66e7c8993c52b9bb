
/*
 * Sends prison_runepersuade for one prisoner. Before callers receive the response, the pick
 * result, every prisoner and the lord data are converted to local time.
 */
namespace com.evlalix.network {
	internal class PersuadeByRuneRequest : PayloadRequest<MsgPrisonRunepersuadeResponse> {
		private MsgPrisonRunepersuadeRequest req;

		internal PersuadeByRuneRequest(LzServer server, string prisonerId) : base (server) {
			this.req = new MsgPrisonRunepersuadeRequest();
			req.Prisoner_id = prisonerId;
		}

		protected override void Send(API.APIClient api) {
			api.prison_runepersuade(req, ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess(MsgPrisonRunepersuadeResponse payload) {
			payload.Pick_result.ToLocalTime();
			payload.Prisoners.ForEachEx((MsgPrisoner p) => {
				p.ToLocalTime();
			});
			payload.Lord.ToLocalTime();
		}
	}
}
