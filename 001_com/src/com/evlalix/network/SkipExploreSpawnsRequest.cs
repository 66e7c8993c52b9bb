
/*
 * Refreshes one field by id through land_refresh, converting the returned field and lord summary
 * to local time before callers receive them.
 */
namespace com.evlalix.network {
	internal class SkipExploreSpawnsRequest : PayloadRequest<MsgLandRefreshResponse> {
		private MsgLandRefreshRequest req;

		internal SkipExploreSpawnsRequest(LzServer server, string fieldId) : base (server) {
			this.req = new MsgLandRefreshRequest();
			req.Field_id = fieldId;
		}

		protected override void Send(API.APIClient api) {
			api.land_refresh(req, ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess(MsgLandRefreshResponse payload) {
			payload.Field.ToLocalTime();
			payload.Lord_simple.ToLocalTime();
		}
	}
}
